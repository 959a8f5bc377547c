using Xunit;

public unsafe class ViewerSignalTests
{
    static readonly int[] calls = new int[3];

    // The functor's first word tells the slots apart.
    static void CountingSlot(void* functor) => calls[*(int*)functor]++;

    /// <summary>
    /// An action or link signal (VoidSignal_Call) calls each connected slot once and skips a disconnected one.
    /// </summary>
    [Fact]
    public void ActionSignalCallsEachConnectedSlotOnce()
    {
        byte* signal = stackalloc byte[16];
        Module1.Signal_Construct((boost.signals2.VoidSignal*)signal);
        int impl = *(int*)(signal + 8);
        for (int i = 0; i < 3; i++)
        {
            Module1.Signal_Connect(signal, (delegate*<void*, void>)&CountingSlot, (void*)i, null);
            if (i == 0) Module1.VoidSignal_DisconnectAllSlots(impl);
        }
        Module1.VoidSignal_Call(impl);
        Module1.Signal_Destroy((boost.signals2.VoidSignal*)signal);
        Assert.Equal(new[] { 0, 1, 1 }, calls);
    }
}
