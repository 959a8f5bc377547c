using System;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// The buffer _localtime64 fills and returns, as the C runtime's per-thread one: a struct tm of
    /// nine ints.
    /// </summary>
    [ThreadStatic]
    static IntPtr local_time_buffer;

    internal static unsafe void delete(void* block)
    {
        if (block != null)
        {
            Marshal.FreeHGlobal((IntPtr)block);
        }
    }

    /// <summary>
    /// Placement delete: the object lives in storage it does not own, so nothing is freed.
    /// </summary>
    internal static unsafe void delete(void* block, void* place)
    {
    }

    /// <summary>
    /// Copies backwards when the destination starts inside the source, so overlapping ranges move
    /// intact (Mono's Buffer.MemoryCopy only copies forwards).
    /// </summary>
    internal static unsafe void* memmove(void* destination, void* source, uint count)
    {
        byte* to = (byte*)destination;
        byte* from = (byte*)source;
        if (to > from && to < from + count)
        {
            for (uint index = count; index > 0; index--)
            {
                to[index - 1] = from[index - 1];
            }
        }
        else
        {
            for (uint index = 0; index < count; index++)
            {
                to[index] = from[index];
            }
        }
        return destination;
    }

    internal static unsafe void* memset(void* destination, int value, uint count)
    {
        for (uint index = 0; index < count; index++)
        {
            ((byte*)destination)[index] = (byte)value;
        }
        return destination;
    }

    /// <summary>
    /// Copies like memmove, and fails with EINVAL (22) or ERANGE (34) as the C runtime's does.
    /// </summary>
    internal static unsafe int memmove_s(void* destination, uint size, void* source, uint count)
    {
        if (count == 0)
        {
            return 0;
        }
        if (destination == null || source == null)
        {
            return 22;
        }
        if (size < count)
        {
            return 34;
        }
        memmove(destination, source, count);
        return 0;
    }

    internal static void _invalid_parameter_noinfo()
    {
        throw new ArgumentException("Invalid parameter passed to a C runtime function.");
    }

    /// <summary>
    /// A critical section keeps a GCHandle to its lock object in its first 4 bytes.
    /// </summary>
    internal static unsafe void InitializeCriticalSection(boost.signals2.critical_section* section)
    {
        *(int*)section = (int)(IntPtr)GCHandle.Alloc(new object());
    }

    internal static unsafe void DeleteCriticalSection(boost.signals2.critical_section* section)
    {
        GCHandle.FromIntPtr(new IntPtr(*(int*)section)).Free();
        *(int*)section = 0;
    }

    internal static unsafe void EnterCriticalSection(boost.signals2.critical_section* section)
    {
        Monitor.Enter(GCHandle.FromIntPtr(new IntPtr(*(int*)section)).Target);
    }

    internal static unsafe void LeaveCriticalSection(boost.signals2.critical_section* section)
    {
        Monitor.Exit(GCHandle.FromIntPtr(new IntPtr(*(int*)section)).Target);
    }

    internal static unsafe long _time64(long* time)
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (time != null)
        {
            *time = now;
        }
        return now;
    }

    /// <summary>
    /// Fills the thread's struct tm with the local time of the given seconds since 1970:
    /// tm_sec, tm_min, tm_hour, tm_mday, tm_mon (0-11), tm_year (since 1900), tm_wday, tm_yday
    /// (0-365), tm_isdst.
    /// </summary>
    internal static unsafe tm* _localtime64(long* time)
    {
        if (time == null || *time < 0)
        {
            return null;
        }
        DateTime local = DateTimeOffset.FromUnixTimeSeconds(*time).LocalDateTime;
        if (local_time_buffer == IntPtr.Zero)
        {
            local_time_buffer = Marshal.AllocHGlobal(36);
        }
        int* fields = (int*)local_time_buffer;
        fields[0] = local.Second;
        fields[1] = local.Minute;
        fields[2] = local.Hour;
        fields[3] = local.Day;
        fields[4] = local.Month - 1;
        fields[5] = local.Year - 1900;
        fields[6] = (int)local.DayOfWeek;
        fields[7] = local.DayOfYear - 1;
        fields[8] = TimeZoneInfo.Local.IsDaylightSavingTime(local) ? 1 : 0;
        return (tm*)fields;
    }

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    internal static extern unsafe int MessageBoxW(HWND__* hWnd, char* lpText, char* lpCaption, uint uType);
}
