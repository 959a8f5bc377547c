using std.tr1;
using System;
using System.Runtime.CompilerServices;

partial class NativePointerHandle : IDisposable
{
    private unsafe tj* m_ptr;

    public unsafe NativePointerHandle(tj* ptr)
    {
        m_ptr = ptr;
    }

    /// <summary>
    /// SpecialName lets C++/CLI treat this as an operator yielding the wrapped pointer.
    /// </summary>
    [SpecialName]
    public unsafe tj* op_PointerDereference()
    {
        return m_ptr;
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            mhi();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
