using System;

internal partial class Module1
{
    const string RecorderIssue = "Recorder: the package start, the Visual Studio stand-in, and activity written to the database";

    internal static unsafe void euo(Storage* storage, UserActivity* activity)
    {
        throw new NotImplementedException(RecorderIssue);
    }

    internal static unsafe uint eva(Storage* storage, EnvironmentInfo* environment)
    {
        throw new NotImplementedException(RecorderIssue);
    }
}
