/*
 * Checks the time report built from stored activity. The constructor opens a Storage on a fresh
 * database in its own temp folder and inserts fixed rows through the Storage's own connection;
 * Report sends a period through a signal whose slot calls ReportSpanNodes, and each node comes
 * back as level, type, name and time. The last test covers an unhandled exception whose ToString
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

public unsafe class ReportTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "vts-" + Guid.NewGuid().ToString("N"));
    readonly Storage* storage = (Storage*)Module1.@new(4);
    /// <summary>
    /// Static because Slot is a bare function pointer; Report clears it first, so a slot that never
    /// runs leaves null and the Select fails.
    /// </summary>
    static List<SpanNode> reported;

    public ReportTests()
    {
        Directory.CreateDirectory(folder);
        Module1.Storage_Construct(storage, Path.Combine(folder, "VisualTimeSpent.sdf"));
        Sql("INSERT INTO Solution VALUES (1, 'C:\\src\\A.sln'), (2, 'C:\\src\\B.sln')");
        Sql("INSERT INTO Project VALUES (1, 'App', 'App\\App.csproj'), (2, 'Lib', 'Lib\\Lib.csproj')");
        Sql("INSERT INTO Document VALUES (1, 'C:\\src\\App\\Main.cs', 1), (2, 'C:\\src\\App\\Form.cs', 1), (3, 'C:\\src\\Lib\\Lib.cs', 2)");
        Sql("INSERT INTO Window VALUES (1, 'Output'), (2, 'Main.cs')");
        // Main.cs 6 min, Form.cs 2, Output 1, a gap of 21 min, Form.cs 1; then B from 23:58 over
        // midnight for 4 min, and 3 min the next morning.
        Activity("2024-03-04 10:00", 1, 1, 1, 2);
        Activity("2024-03-04 10:04", 1, 1, 1, 2);
        Activity("2024-03-04 10:06", 1, 1, 2, null);
        Activity("2024-03-04 10:08", 1, 1, null, 1);
        Activity("2024-03-04 10:09", 1, 1, 2, null);
        Activity("2024-03-04 10:30", 1, 1, 2, null);
        Activity("2024-03-04 10:31", 1, 1, 2, null);
        Activity("2024-03-04 23:58", 2, 2, 3, null);
        Activity("2024-03-05 00:02", 2, 2, 3, null);
        Activity("2024-03-05 09:00", 2, 2, 3, null);
        Activity("2024-03-05 09:03", 2, 2, 3, null);
    }

    public void Dispose()
    {
        Module1.Storage_Destroy(storage);
        Module1.delete(storage);
        Directory.Delete(folder, true);
    }

    void Sql(string text, params object[] values)
    {
        using (var command = new SqlCeCommand(text, Module1.GetConnectionFromHandle((ConnectionHandleSlot*)storage)))
        {
            for (int i = 0; i < values.Length; i++)
            {
                // Parameters are named @p0, @p1 and so on in argument order; a DateTime binds as a
                // date, anything else as an int, and null becomes DBNull.
                var parameter = new SqlCeParameter("@p" + i, values[i] is DateTime ? SqlDbType.DateTime : SqlDbType.Int);
                parameter.Value = values[i] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            command.ExecuteNonQuery();
        }
    }

    void Activity(string time, int solution, int project, int? document, int? window)
    {
        // The environment id is always 1 here; solution, project, document and window follow.
        Sql("INSERT INTO Activity VALUES (@p0, 1, @p1, @p2, @p3, @p4)", DateTime.Parse(time), solution, project, document, window);
    }

    static void Slot(void* functor, ReportPeriod* period)
    {
        // The functor is the storage pointer Report passed when connecting.
        reported = Module1.ReportSpanNodes(*(Storage**)functor, period);
    }

    /// <summary>
    /// The period goes through the report signal as the report button sends it.
    /// </summary>
    string[] Report(string start, string end)
    {
        byte* signal = stackalloc byte[16];
        Module1.Signal_Construct((boost.signals2.VoidSignal*)signal);
        Module1.Signal_Connect(signal, (delegate*<void*, ReportPeriod*, void>)&Slot, storage, null);
        ReportPeriod period;
        Module1.ReportPeriod_Construct(&period, DateTime.Parse(start), DateTime.Parse(end));
        reported = null;
        Module1.ReportPeriodSignal_Invoke((boost.signals2.ReportPeriodSignal*)signal, &period);
        Module1.ReportPeriod_Destroy(&period);
        Module1.ReportPeriodSignal_DisconnectAll((boost.signals2.ReportPeriodSignal*)signal);
        // Releases the implementation pointer held at byte 8 of the signal.
        Module1.ReleaseSignalImplPtr((boost.SignalImplPtr*)(signal + 8));
        return reported.Select(node => node.Level + " " + node.Type + " " + node.Name + " (" + node.TimeSpent.ToString("g") + ")").ToArray();
    }

    [Fact]
    public void TwoDaysInTwoSolutionsGiveTheirTree()
    {
        // Each row's time runs until the next row, except across a long gap: Main.cs has 10:00 to
        // 10:06 = 6 min, Form.cs 10:06 to 10:08 plus 10:30 to 10:31 = 3 (the 21 minutes after
        // 10:09 are dropped), Output 1, so A.sln has 10; B.sln has 23:58 to 00:02 plus 09:00 to
        // 09:03 = 7.
        Assert.Equal(new[]
        {
            "0 Solution A.sln (0:10:00)",
            "1 Project App (0:10:00)",
            "2 Document Main.cs (0:06:00)",
            "3 Window Main.cs (0:06:00)",
            "2 Document Form.cs (0:03:00)",
            "2 Window Output (0:01:00)",
            "0 Solution B.sln (0:07:00)",
            "1 Project Lib (0:07:00)",
            "2 Document Lib.cs (0:07:00)",
        }, Report("2024-03-04", "2024-03-05"));
    }

    [Fact]
    public void PeriodWithoutActivityGivesNoNodes()
    {
        Assert.Empty(Report("2024-03-06", "2024-03-06"));
    }

    [Fact]
    public void SessionCutByThePeriodCountsItsInsidePart()
    {
        // A one-day period cuts the midnight session: on the first day B gets 23:58 to 00:00 = 2
        // min, after A's six nodes; on the second, 00:00 to 00:02 plus 09:00 to 09:03 = 5.
        Assert.Equal(new[] { "0 Solution B.sln (0:02:00)", "1 Project Lib (0:02:00)", "2 Document Lib.cs (0:02:00)" }, Report("2024-03-04", "2024-03-04").Skip(6).ToArray());
        Assert.Equal(new[] { "0 Solution B.sln (0:05:00)", "1 Project Lib (0:05:00)", "2 Document Lib.cs (0:05:00)" }, Report("2024-03-05", "2024-03-05"));
    }

    class ThrowingToString : Exception
    {
        public ThrowingToString() : base("broken") { }

        public override string ToString() => throw new InvalidOperationException();
    }

    class FailRecorder : TraceListener
    {
        public readonly List<string> Fails = new List<string>();

        /// <summary>
        /// Only Fail is recorded; Write and WriteLine are abstract and must be overridden.
        /// </summary>
        public override void Fail(string message, string detail) => Fails.Add(message + " " + detail);

        public override void Write(string message) { }

        public override void WriteLine(string message) { }
    }

    [Fact]
    public void ExceptionWhoseToStringThrowsIsReportedByItsMessage()
    {
        var listeners = Trace.Listeners.Cast<TraceListener>().ToArray();
        var recorder = new FailRecorder();
        // Only the recorder listens while the handler runs, and the earlier listeners come back in
        // finally even if the call throws.
        Trace.Listeners.Clear();
        Trace.Listeners.Add(recorder);
        try
        {
            Module1.handle_unhandled_exception(new ThrowingToString());
        }
        finally
        {
            Trace.Listeners.Clear();
            Trace.Listeners.AddRange(listeners);
        }
        // ToString throws, so the report falls back to the message, in a single Fail.
        Assert.Equal(new[] { "[Visual Time Spent] Double unhandled exception. broken" }, recorder.Fails);
    }
}
