// Does Visual Studio's part for the recorder: loads the package with the Visual Studio stand-in,
// opens a solution with a project and two documents, switches between them with pauses, closes
// the package and prints what the database then holds.
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Threading;

static class Program
{
    static void Main()
    {
        // A fixed folder under the temp path; removing what an earlier run left there means the
        // rows printed at the end come from this run alone.
        string folder = Path.Combine(Path.GetTempPath(), "VisualTimeSpentExample");
        if (Directory.Exists(folder))
        {
            Directory.Delete(folder, true);
        }
        // The recorder takes its data folder from this variable, so it is set before the package
        // is sited; the query below opens VisualTimeSpent.sdf in the same folder.
        Environment.SetEnvironmentVariable("VISUALTIMESPENT_DATA", folder);

        var studio = new VisualStudioStandIn
        {
            SolutionFullName = @"C:\src\Shop\Shop.sln",
            ProjectName = "Shop.Web",
            ProjectUniqueName = @"Shop.Web\Shop.Web.csproj",
        };
        var package = new VisualTimeSpentPackage();
        package.SetSite(studio);
        foreach (string document in new[] { "Cart.cs", "Checkout.cs", "Cart.cs" })
        {
            studio.DocumentFullName = @"C:\src\Shop\Shop.Web\" + document;
            studio.WindowCaption = document;
            Console.WriteLine("{0:HH:mm:ss} working in {1}", DateTime.Now, document);
            VisualStudioStandIn.RaiseActivity();
            // The activity monitor drops a fire that comes within a second of the last one, so a
            // 1.5 s pause lets each switch be recorded.
            Thread.Sleep(1500);
        }
        package.Close();

        Console.WriteLine();
        Console.WriteLine("Activity in " + Path.Combine(folder, "VisualTimeSpent.sdf") + ":");
        using (var connection = new SqlCeConnection("Data Source=" + Path.Combine(folder, "VisualTimeSpent.sdf")))
        {
            connection.Open();
            // Every activity row has an environment, but its solution, project, document or window
            // id may be null, so those four are left joins and print as empty fields.
            string query = "SELECT a.Time, e.Name, s.FullName, p.Name, d.FullName, w.Caption FROM Activity a"
                + " JOIN Environment e ON e.Id = a.EnvironmentId LEFT JOIN Solution s ON s.Id = a.SolutionId"
                + " LEFT JOIN Project p ON p.Id = a.ProjectId LEFT JOIN Document d ON d.Id = a.DocumentId"
                + " LEFT JOIN Window w ON w.Id = a.WindowId ORDER BY a.Time";
            using (var command = new SqlCeCommand(query, connection))
            using (IDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    Console.WriteLine("{0:HH:mm:ss}  {1}  {2}  {3}  {4}  {5}", reader.GetDateTime(0), reader[1], reader[2], reader[3], reader[4], reader[5]);
                }
            }
        }
    }
}
