/*
 * Checks that a SpanNode built over a native wide string takes its name from it and keeps the
 * given level and type.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class SpanNodeTests
{
    [Fact]
    public void SpanNodeTakesItsNameFromTheProgramsWideString()
    {
        // The 28-byte string block fits 4-byte pointers, so the test requires a 32-bit process.
        Assert.Equal(4, IntPtr.Size);
        foreach (string name in new[] { "Doc", "VisualTimeSpent.sln" })
        {
            std.WideString* text = (std.WideString*)Marshal.AllocHGlobal(28);
            fixed (char* chars = name)
            {
                Module1.ConstructWideString(text, chars, (uint)name.Length);
            }
            var node = new SpanNode((std.ElementRecord*)text, TimeSpan.FromMinutes(5), 2, NodeType.Document);
            Assert.Equal(name, node.Name);
            Assert.Equal(2u, node.Level);
            Assert.Equal(NodeType.Document, node.Type);
        }
    }
}
