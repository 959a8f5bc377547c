using System;

/// <summary>
/// Construction of the recorder's boost::signals2 signal in the layout VoidSignal_Call reads: the signal's
/// implementation pointer at 8; the implementation holds the invocation state pointer at 0 and its
/// mutex at 16; the state holds the connection list at 0 and the combiner at 8; the list keeps its
/// container proxy at 0 and its head node at 20 (size at 24); a node is next 0, prev 4, then the
/// body's shared pointer at 8. A connection body is 108 bytes: vtable 0 (deleting destructor,
/// connected, lock, unlock), connected flag 4, blocker 8, the slot's tracked objects 16, its
/// boost::function 40 (functor at 44), mutex 72 (where LockConnectionBody takes it), group key 96.
/// The viewer's signals share the layout.
/// </summary>
internal partial class Module1
{
    static unsafe int* counted_vtable;
    static unsafe int* body_vtable;

    /// <summary>
    /// A shared_ptr count for px: use and weak counts of 1, and a dispose that hands px to
    /// dispose_object (sp_counted_impl_pd).
    /// </summary>
    static unsafe void SharedCount_Construct(boost.detail.shared_count* count, void* px, delegate*<void*, void> dispose_object)
    {
        if (counted_vtable == null)
        {
            int* table = (int*)@new(16);
            table[0] = (int)(delegate*<void*, uint, void*>)&CountedDeletingDestructor;
            table[1] = (int)(delegate*<void*, void>)&CountedDispose;
            table[2] = (int)(delegate*<void*, void>)&CountedDestroy;
            table[3] = 0;
            counted_vtable = table;
        }
        int* counted = (int*)@new(20);
        counted[0] = (int)counted_vtable;
        counted[1] = 1;
        counted[2] = 1;
        counted[3] = (int)px;
        counted[4] = (int)dispose_object;
        *(int**)count = counted;
    }

    static unsafe void* CountedDeletingDestructor(void* counted, uint flags)
    {
        if ((flags & 1) != 0)
        {
            delete(counted);
        }
        return counted;
    }

    static unsafe void CountedDispose(void* counted)
    {
        ((delegate*<void*, void>)((int*)counted)[4])((void*)((int*)counted)[3]);
    }

    static unsafe void CountedDestroy(void* counted)
    {
        delete(counted);
    }

    internal static unsafe void Signal_Construct(boost.signals2.VoidSignal* signal)
    {
        int* list = (int*)@new(32);
        memset(list, 0, 32);
        int* proxy = (int*)@new(4);
        *proxy = (int)list;
        list[0] = (int)proxy;
        int* head = (int*)@new(16);
        head[0] = (int)head;
        head[1] = (int)head;
        list[5] = (int)head;
        byte* state = (byte*)@new(16);
        *(int**)state = list;
        SharedCount_Construct((boost.detail.shared_count*)(state + 4), list, &ConnectionList_Dispose);
        // optional_last_value<void> holds nothing; it still gets its own object as in boost.
        byte* combiner = (byte*)@new(1);
        *(byte**)(state + 8) = combiner;
        SharedCount_Construct((boost.detail.shared_count*)(state + 12), combiner, &Block_Dispose);
        byte* impl = (byte*)@new(40);
        memset(impl, 0, 40);
        *(byte**)impl = state;
        SharedCount_Construct((boost.detail.shared_count*)(impl + 4), state, &InvocationState_Dispose);
        InitMutex((boost.signals2.mutex*)(impl + 16));
        *(byte**)((byte*)signal + 8) = impl;
        SharedCount_Construct((boost.detail.shared_count*)((byte*)signal + 12), impl, &SignalImpl_Dispose);
    }

    static unsafe void Block_Dispose(void* block)
    {
        delete(block);
    }

    static unsafe void SignalImpl_Dispose(void* impl)
    {
        ReleaseInvocationStatePtr((boost.InvocationStatePtr*)impl);
        DestroyMutex((boost.signals2.mutex*)((byte*)impl + 16));
        delete(impl);
    }

    static unsafe void InvocationState_Dispose(void* state)
    {
        ReleaseConnectionListPtr((boost.ConnectionListAltPtr*)state);
        ReleaseCombinerPtr((boost.VoidResultCombinerAltPtr*)((byte*)state + 8));
        delete(state);
    }

    static unsafe void ConnectionList_Dispose(void* list)
    {
        int* head = (int*)((int*)list)[5];
        for (int* node = (int*)head[0]; node != head;)
        {
            int* next = (int*)node[0];
            SharedCount_Destroy((boost.detail.shared_count*)(node + 3));
            delete(node);
            node = next;
        }
        delete(head);
        delete((void*)((int*)list)[0]);
        delete(list);
    }

    /// <summary>
    /// connect(slot) at the back, ungrouped: a connection body for the boost::function whose
    /// invoker is given and whose functor holds the two words, appended to the signal's connection
    /// list under its mutex.
    /// </summary>
    internal static unsafe void Signal_Connect(void* signal, void* invoker, void* word0, void* word1)
    {
        if (body_vtable == null)
        {
            int* table = (int*)@new(16);
            table[0] = (int)(delegate*<void*, uint, void*>)&ConnectionBody_DeletingDestructor;
            table[1] = (int)(delegate*<boost.signals2.detail.connection_body_base*, bool>)&IsConnected;
            table[2] = (int)(delegate*<boost.signals2.detail.ConnectionBody*, void>)&LockConnectionBody;
            table[3] = (int)(delegate*<boost.signals2.detail.ConnectionBody*, void>)&UnlockConnectionBody;
            body_vtable = table;
        }
        byte* body = (byte*)@new(108);
        memset(body, 0, 108);
        *(int**)body = body_vtable;
        *(bool*)(body + 4) = true;
        int* function_table = (int*)@new(8);
        function_table[0] = 0;
        function_table[1] = (int)invoker;
        // The low bit marks a functor that is copied bit by bit and needs no manager.
        *(int*)(body + 40) = (int)function_table | 1;
        *(void**)(body + 44) = word0;
        *(void**)(body + 48) = word1;
        InitMutex((boost.signals2.mutex*)(body + 72));
        // back_ungrouped_slots
        *(int*)(body + 96) = 2;
        int* node = (int*)@new(16);
        node[2] = (int)body;
        SharedCount_Construct((boost.detail.shared_count*)(node + 3), body, &ConnectionBody_Dispose);
        byte* impl = *(byte**)((byte*)signal + 8);
        LockMutex((boost.signals2.mutex*)(impl + 16));
        try
        {
            int* list = *(int**)*(byte**)impl;
            int* head = (int*)list[5];
            node[0] = (int)head;
            node[1] = head[1];
            ((int*)head[1])[0] = (int)node;
            head[1] = (int)node;
            list[6] += 1;
        }
        finally
        {
            UnlockMutex((boost.signals2.mutex*)(impl + 16));
        }
    }

    static unsafe void ConnectionBody_Dispose(void* body)
    {
        ConnectionBody_DeletingDestructor(body, 1);
    }

    static unsafe void* ConnectionBody_DeletingDestructor(void* body, uint flags)
    {
        DestroyMutex((boost.signals2.mutex*)((byte*)body + 72));
        delete((void*)(*(int*)((byte*)body + 40) & ~1));
        if ((flags & 1) != 0)
        {
            delete(body);
        }
        return body;
    }
}
