/*
 * Tests the native registration store through Module1: a name and key saved to the registration
 * file must not show the name as plain text and must read back unchanged, a missing file must read
 * as not registered, and a shell command naming no program must return without throwing.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

public unsafe class RegistrationTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "vts-" + Guid.NewGuid().ToString("N"));

    public RegistrationTests()
    {
        Environment.SetEnvironmentVariable("VISUALTIMESPENT_DATA", folder);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("VISUALTIMESPENT_DATA", null);
        if (Directory.Exists(folder))
        {
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// Reads a native narrow string: length at byte 16, capacity at byte 20; a capacity of 16 or
    /// more means the text is on the heap behind the pointer at byte 0, otherwise it sits inline
    /// from byte 0, and the 19-character key takes the pointer path.
    /// </summary>
    static string Text(byte* s) => new string((sbyte*)(*(uint*)(s + 20) >= 16 ? *(byte**)s : s), 0, *(int*)(s + 16));

    [Fact]
    public void RegistrationIsKeptProtectedAndReadBackOnStart()
    {
        Module1.RegInfo info;
        Module1.NarrowString_FromBytes((std.NarrowString*)&info, Encoding.ASCII.GetBytes("Jane Doe"));
        // The key string starts 28 bytes after the name.
        Module1.NarrowString_FromBytes((std.NarrowString*)((byte*)&info + 28), Encoding.ASCII.GetBytes("0123-4567-89AB-CDEF"));
        Module1.save_registration(&info);
        Module1.RegInfo_Destroy(&info);
        Assert.DoesNotContain("Jane", File.ReadAllText(Module1.RegistrationFileName()));

        boost.OptionalRegInfo loaded;
        Module1.load_registration(&loaded);
        Assert.False(Module1.IsOptionalEmpty(&loaded));
        byte* value = (byte*)Module1.GetOptionalValuePointer(&loaded);
        Assert.Equal("Jane Doe", Text(value));
        Assert.Equal("0123-4567-89AB-CDEF", Text(value + 28));
        Module1.OptionalRegInfo_Reset(&loaded);
    }

    [Fact]
    public void MissingFileReadsAsNotRegistered()
    {
        boost.OptionalRegInfo loaded;
        Module1.load_registration(&loaded);
        Assert.True(Module1.IsOptionalEmpty(&loaded));
    }

    [Fact]
    public void LinkWithNoProgramToOpenItDoesNothing()
    {
        byte* command = stackalloc byte[28];
        fixed (char* chars = "no-such-program-" + Guid.NewGuid().ToString("N"))
        {
            Module1.ConstructWideString((std.WideString*)command, chars);
        }
        Module1.start_shell_command((std.WideString*)command);
        Module1.DestroyWideString((std.WideString*)command);
    }
}
