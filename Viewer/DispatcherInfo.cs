/*
 * Wraps a native function-object pointer in a NativePointerHandle that owns it, so disposing this
 * object disposes that handle.
 */
using System;
using System.Runtime.ExceptionServices;

class DispatcherInfo : IDisposable
{
    public readonly NativePointerHandle Handle;

    public unsafe DispatcherInfo(std.tr1.VoidFunction* f)
    {
        Handle = new NativePointerHandle(f);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
        // When disposing is false, nothing is released.
        if (disposing)
        {
            // The finally runs despite the return, so Handle is disposed whenever disposing is
            // true.
            try
            {
                return;
            }
            finally
            {
                ((IDisposable)Handle).Dispose();
            }
        }
    }

    public void Dispose()
    {
        // Passing true routes disposal through the handle's own Dispose.
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
