using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class RecorderTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "vts-" + Guid.NewGuid().ToString("N"));

    public RecorderTests()
    {
        // The variable is process-wide, which is why the assembly turns off parallel test runs: a
        // test running alongside would point the code at another folder.
        Environment.SetEnvironmentVariable("VISUALTIMESPENT_DATA", folder);
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("VISUALTIMESPENT_DATA", null);
        Directory.Delete(folder, true);
    }

    static List<string> Rows(string query)
    {
        var rows = new List<string>();
        using (var connection = new SqlCeConnection("Data Source=" + Module1.DatabaseFileName()))
        {
            connection.Open();
            using (var command = new SqlCeCommand(query, connection))
            using (IDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var fields = new object[reader.FieldCount];
                    reader.GetValues(fields);
                    rows.Add(string.Join("|", fields));
                }
            }
        }
        return rows;
    }

    [Fact]
    public void PackageRecordsActivityOfTheOpenSolutionUntilClosed()
    {
        var studio = new VisualStudioStandIn
        {
            SolutionFullName = @"C:\src\App.sln",
            ProjectName = "App",
            ProjectUniqueName = @"App\App.csproj",
            DocumentFullName = @"C:\src\App\Program.cs",
            WindowCaption = "Program.cs",
        };
        var package = new VisualTimeSpentPackage();
        package.SetSite(studio);
        VisualStudioStandIn.RaiseActivity();
        // 1.1 s clears the monitor's one-second limit, so the second activity is recorded.
        System.Threading.Thread.Sleep(1100);
        studio.DocumentFullName = @"C:\src\App\Form.cs";
        // With no active window the second row keeps WindowId null, and the new document becomes
        // id 2 under the same project.
        studio.WindowCaption = null;
        VisualStudioStandIn.RaiseActivity();
        package.Close();
        // After Close, an activity past the one-second limit must add no row: the Activity query
        // expects just the two.
        System.Threading.Thread.Sleep(1100);
        VisualStudioStandIn.RaiseActivity();

        Assert.Equal(new[] { "1" }, Rows("SELECT Version FROM Version"));
        Assert.Equal(new[] { "1|1|1|1|1", "1|1|1|2|" }, Rows("SELECT EnvironmentId, SolutionId, ProjectId, DocumentId, WindowId FROM Activity ORDER BY Time"));
        Assert.Equal(new[] { @"1|C:\src\App.sln" }, Rows("SELECT Id, FullName FROM Solution"));
        Assert.Equal(new[] { @"1|App|App\App.csproj" }, Rows("SELECT Id, Name, UniqueName FROM Project"));
        Assert.Equal(new[] { @"1|C:\src\App\Program.cs|1", @"2|C:\src\App\Form.cs|1" }, Rows("SELECT Id, FullName, ProjectId FROM Document ORDER BY Id"));
        Assert.Equal(new[] { "1|Program.cs" }, Rows("SELECT Id, Caption FROM Window"));
        Assert.Equal(new[] { "Microsoft Visual Studio 17.0" }, Rows("SELECT Name FROM Environment"));
    }

    [Fact]
    public void ApplicationObjectIsAskedForOnce()
    {
        var studio = new VisualStudioStandIn();
        // An 8-byte native object; after the first request the DTE it gets is kept at byte 4, so
        // the second EnsureApplicationObject does not ask the service provider again.
        ActiveWindow* window = Module1.ActiveWindow_Construct((ActiveWindow*)Module1.@new(8), studio);
        Module1.EnsureApplicationObject(window);
        Module1.EnsureApplicationObject(window);
        Assert.Equal(1, studio.DteRequests);
        Assert.NotNull(Module1.GetDte((DteRoot*)((byte*)window + 4)));
        Module1.ActiveWindow_Destroy(window);
    }
}
