/*
 * Checks the native activity monitor's throttling and reentry through Module1: each test builds a
 * monitor in a 40-byte block and connects the same counting function twice, so an accepted fire
 * adds 2 to calls; instead of sleeping, tests move the stored last fire time back a second.
 */
using System;
using Xunit;

public unsafe class ActivityMonitorTests : IDisposable
{
    /// <summary>
    /// Static because the slot is a bare function pointer with no object to reach; the constructor
    /// resets both for each test.
    /// </summary>
    static int calls;
    static Action during_slot;
    readonly ActivityMonitor* monitor;

    static void CountingSlot(void* functor)
    {
        calls++;
        during_slot?.Invoke();
    }

    public ActivityMonitorTests()
    {
        calls = 0;
        during_slot = null;
        monitor = Module1.ActivityMonitor_Construct((ActivityMonitor*)Module1.@new(40));
        Module1.Signal_Connect(monitor, (delegate*<void*, void>)&CountingSlot, null, null);
        Module1.Signal_Connect(monitor, (delegate*<void*, void>)&CountingSlot, null, null);
    }

    public void Dispose()
    {
        Module1.ActivityMonitor_Destroy(monitor);
        Module1.delete(monitor);
    }

    void LastFireASecondAgo()
    {
        // The last fire time lives at byte 24 of the monitor.
        Module1.SetLastFireTime((LastFireTimeRoot*)((byte*)monitor + 24), DateTime.Now.AddSeconds(-1));
    }

    [Fact]
    public void FiresEverySlotAtMostOnceASecond()
    {
        Module1.FireActivity(monitor);
        Module1.FireActivity(monitor);
        Assert.Equal(2, calls);
        LastFireASecondAgo();
        Module1.FireActivity(monitor);
        Assert.Equal(4, calls);
    }

    [Fact]
    public void FireFromASlotIsIgnored()
    {
        ActivityMonitor* self = monitor;
        during_slot = () => { LastFireASecondAgo(); Module1.FireActivity(self); };
        Module1.FireActivity(monitor);
        Assert.Equal(2, calls);
    }

    [Fact]
    public void FailingSlotStopsLaterFires()
    {
        // The first slot throws, so calls stops at 1 and the second slot never runs; the later
        // backdated fire must add nothing, and the exception must not escape FireActivity.
        during_slot = () => throw new InvalidOperationException("slot failed");
        Module1.FireActivity(monitor);
        LastFireASecondAgo();
        Module1.FireActivity(monitor);
        Assert.Equal(1, calls);
    }
}
