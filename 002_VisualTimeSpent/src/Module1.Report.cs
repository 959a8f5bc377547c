using System;
using aa;

internal partial class Module1
{
    const string ReportIssue = "Viewer: the program's start, its main window, and the time-spent report";

    internal static unsafe void hjj(int controller, ReportPeriod* period)
    {
        throw new NotImplementedException(ReportIssue);
    }

    internal static unsafe void glj(int first, int last, std.oc* allocator, std._Nonscalar_ptr_iterator_tag tag)
    {
        throw new NotImplementedException(ReportIssue);
    }

    internal static unsafe void glk(int first, int last, std.nj* allocator, std._Nonscalar_ptr_iterator_tag tag)
    {
        throw new NotImplementedException(ReportIssue);
    }

    internal static unsafe void glm(int first, int last, std.nn* allocator, std._Nonscalar_ptr_iterator_tag tag)
    {
        throw new NotImplementedException(ReportIssue);
    }

    internal static unsafe void glo(int first, int last, std.og* allocator)
    {
        throw new NotImplementedException(ReportIssue);
    }

    internal static unsafe void gtv(UserActivitySummarySorted.Project* project)
    {
        throw new NotImplementedException(ReportIssue);
    }

    internal static unsafe void gtx(SessionSpans* spans)
    {
        throw new NotImplementedException(ReportIssue);
    }

    internal static unsafe complex_control* jde(complex_control* format, int* x)
    {
        throw new NotImplementedException(ReportIssue);
    }

    [STAThread]
    internal static void Main()
    {
        AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        throw new NotImplementedException(ReportIssue);
    }
}
