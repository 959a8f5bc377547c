using System;
using System.Runtime.InteropServices;
using System.Threading;

internal unsafe partial class Module1
{
    /// <summary>
    /// Head of the locale facet list that RegisterFacet pushes onto and _Fac_tidy_m empties.
    /// </summary>
    internal static std._Fac_node* _Fac_head;

    static readonly object[] lockits = { new object(), new object(), new object(), new object() };
    static readonly object exit_lock = new object();
    static IntPtr[] exit_calls = new IntPtr[0];

    /// <summary>
    /// operator new: native memory from the process heap, so in the 32-bit process every address
    /// fits the 32-bit slots that the layouts use.
    /// </summary>
    internal static void* @new(uint size)
    {
        return (void*)Marshal.AllocHGlobal((IntPtr)(size == 0 ? 1 : size));
    }

    /// <summary>
    /// std::_Lockit's constructor: takes the lock of the given kind, released by Lockit_Unlock.
    /// </summary>
    internal static void Lockit_Lock(int kind)
    {
        Monitor.Enter(lockits[kind]);
    }

    internal static void Lockit_Unlock(int kind)
    {
        Monitor.Exit(lockits[kind]);
    }

    /// <summary>
    /// Runs the registered functions, last registered first, when the program's domain unloads or
    /// its process exits, as the C runtime does at module exit.
    /// </summary>
    internal static void _AtModuleExit_m(delegate*<void> function)
    {
        lock (exit_lock)
        {
            if (exit_calls.Length == 0)
            {
                AppDomain.CurrentDomain.ProcessExit += (sender, e) => RunModuleExitCalls();
                AppDomain.CurrentDomain.DomainUnload += (sender, e) => RunModuleExitCalls();
            }
            Array.Resize(ref exit_calls, exit_calls.Length + 1);
            exit_calls[exit_calls.Length - 1] = (IntPtr)function;
        }
    }

    static void RunModuleExitCalls()
    {
        IntPtr[] calls;
        lock (exit_lock)
        {
            calls = exit_calls;
            exit_calls = new IntPtr[0];
        }
        for (int index = calls.Length - 1; index >= 0; index--)
        {
            ((delegate*<void>)calls[index])();
        }
    }
}
