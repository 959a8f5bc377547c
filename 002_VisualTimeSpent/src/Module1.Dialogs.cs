using System;

internal partial class Module1
{
    internal static void fzx(int controller)
    {
        throw new NotImplementedException("Viewer: About and Registration dialogs, links, menu and icons");
    }
}
