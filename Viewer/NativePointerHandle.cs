/*
 * Wraps a pointer to a native function object and returns it as stored; an explicit Dispose calls
 * DeleteFunctionObject and suppresses finalization.
 */
using std.tr1;
using System;
using System.Runtime.CompilerServices;

partial class NativePointerHandle : IDisposable
{
    private unsafe VoidFunction* m_ptr;

    public unsafe NativePointerHandle(VoidFunction* ptr)
    {
        m_ptr = ptr;
    }

    [SpecialName]
    public unsafe VoidFunction* op_PointerDereference()
    {
        return m_ptr;
    }

    protected virtual void Dispose(bool disposing)
    {
        // Cleanup runs only on the explicit path, so a call with disposing false does nothing.
        if (disposing)
        {
            DeleteFunctionObject();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
