using System;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
    // The two addresses the registration dialog opens. The program's own addresses are not in the
    // files, so these are neutral placeholders.
    internal const string SupportEmailAddress = "mailto:support@example.com";
    internal const string OrderPageAddress = "https://example.com/order";

    internal static void start_email_support() => StartShellCommand(SupportEmailAddress);

    internal static void start_order_now() => StartShellCommand(OrderPageAddress);

    // start_shell_command takes the address as a native wide string.
    static unsafe void StartShellCommand(string command)
    {
        byte* text = stackalloc byte[28];
        fixed (char* chars = command)
        {
            ConstructWideString((std.WideString*)text, chars);
        }
        try
        {
            start_shell_command((std.WideString*)text);
        }
        finally
        {
            DestroyWideString((std.WideString*)text);
        }
    }

    // Native virtual calls: a vtable is an array of 32-bit words holding function pointers, and
    // `this` is passed first, as the deleting destructors here take (self, flags).

    /// <summary>
    /// boost::detail::variant::forced_return&lt;void&gt;: the same empty function as ForcedReturn.
    /// </summary>
    internal static void ForcedReturnVoid() => ForcedReturn();

    /// <summary>
    /// std::tr1::function&lt;void()&gt;::operator(): calls _Do_call (vtable slot 2) of the
    /// implementation object kept at offset 16.
    /// </summary>
    internal static unsafe void Tr1Function_Call(std.tr1.VoidFunctionImpl* self)
    {
        void* impl = (void*)((int*)self)[4];
        if (impl == null) throw new InvalidOperationException("bad function call");
        ((delegate*<void*, void>)(void*)((int*)*(int*)impl)[2])(impl);
    }

    /// <summary>
    /// Assignment of std::tr1::function: frees the current callable (_Delete_this, slot 4, frees the
    /// memory only when it is not in the inline space), then clones _Right's (_Copy, slot 0), which
    /// places a small callable in the inline space at offset 0.
    /// </summary>
    internal static unsafe void Tr1Function_Assign(std.tr1.VoidFunctionImpl* self, std.tr1.VoidFunctionImpl* _Right)
    {
        if (self == _Right) return;
        void* impl = (void*)((int*)self)[4];
        if (impl != null)
        {
            ((delegate*<void*, bool, void>)(void*)((int*)*(int*)impl)[4])(impl, !Function_IsLocal(self));
            Function_SetImpl(self, null);
        }
        void* right = (void*)((int*)_Right)[4];
        if (right != null)
            Function_SetImpl(self, (std.tr1.VoidFunctionCallable*)((delegate*<void*, void*, void*>)(void*)((int*)*(int*)right)[0])(right, self));
    }

    /// <summary>
    /// signal_impl&lt;void ()&gt;::operator() of the action and link signals: the slot invoker
    /// holds nothing.
    /// </summary>
    internal static unsafe void VoidSignal_Call(int impl)
    {
        boost.signals2.detail.SlotCallIteratorCache cache;
        SlotInvoker_Construct((boost.signals2.detail.VoidSignalImpl.slot_invoker*)((byte*)&cache + 136));
        CallSlots<boost.signals2.detail.VoidSlotCallIterator>(impl, &cache, &Combiner_Invoke);
    }

    /// <summary>
    /// The signal's implementation call that Signal_DisconnectAllSlots makes (disconnects every slot).
    /// </summary>
    internal static unsafe void VoidSignal_DisconnectAllSlots(int impl) => SignalImpl_DisconnectAllSlots((boost.signals2.detail.VoidSignalImplAlt*)impl);

    /// <summary>
    /// Same call as VoidSignal_DisconnectAllSlots, for the signal carrying a ReportPeriod; it does not depend on the signature.
    /// </summary>
    internal static unsafe void ReportPeriodSignal_DisconnectAllSlots(int impl) => SignalImpl_DisconnectAllSlots((boost.signals2.detail.VoidSignalImplAlt*)impl);

    /// <summary>
    /// auto_buffer::destroy_back_n, the recorder's TrackedBuffer_DestroyBackN.
    /// </summary>
    internal static unsafe void TrackedBuffer_DestroyBackN(boost.signals2.detail.uf* self, uint n, boost.FalseType* x) => TrackedBuffer_DestroyBackN((boost.signals2.detail.LockedObjectsBuffer*)self, n, (boost.FalseTypeAlt*)x);

    /// <summary>
    /// auto_buffer::push_back (the back_inserter's target). A full buffer grows to
    /// max(capacity × 4, size + 1): the elements are copied into the new storage, which is freed
    /// again if the copy throws, and the old buffer is torn down.
    /// </summary>
    internal static unsafe void TrackedBuffer_PushBack(int container, boost.VoidSharedPtrVariant* x)
    {
        boost.signals2.detail.uf* self = (boost.signals2.detail.uf*)container;
        uint size = (uint)((int*)self)[32];
        uint capacity = (uint)((int*)self)[30];
        if (size == capacity)
        {
            uint new_capacity = Math.Max(GrowPolicy_NewCapacity(capacity), size + 1);
            boost.VoidSharedPtrVariant* new_buffer = AutoBuffer_Allocate(self, new_capacity);
            try
            {
                AutoBuffer_CopyImpl(AutoBuffer_Begin(self), AutoBuffer_End(self), new_buffer);
            }
            catch
            {
                AutoBuffer_Deallocate(self, new_buffer, new_capacity);
                throw;
            }
            AutoBuffer_Destroy(self, null);
            ((int*)self)[31] = (int)new_buffer;
            ((int*)self)[30] = (int)new_capacity;
        }
        std._Nonscalar_ptr_iterator_tag categ = new std._Nonscalar_ptr_iterator_tag();
        UninitializedCopyImpl(x, (boost.VoidSharedPtrVariant*)((byte*)x + 12), (boost.VoidSharedPtrVariant*)(((int*)self)[31] + (int)size * 12), categ);
        ((int*)self)[32] = (int)(size + 1);
    }

    /// <summary>
    /// optional_last_value&lt;void&gt;: calls every slot in [first, last) and drops the results.
    /// </summary>
    internal static unsafe void CombineVoidSlots(boost.signals2.VoidResultCombiner* combiner, boost.signals2.detail.VoidSlotCallIterator first, boost.signals2.detail.VoidSlotCallIterator last)
    {
        while (SlotCallIteratorFacade_NotEqual((boost.VoidSlotCallIteratorFacade*)&first, (boost.VoidSlotCallIteratorFacade*)&last))
        {
            SlotCallIteratorFacade_Dereference((boost.VoidSlotCallIteratorFacade*)&first);
            SlotCallIteratorIncrement((int*)&first);
        }
    }

    /// <summary>
    /// The same combiner for the signal carrying a ReportPeriod.
    /// </summary>
    internal static unsafe void CombineReportPeriodSlots(boost.signals2.VoidResultCombiner* combiner, boost.signals2.detail.ReportPeriodSlotCallIterator first, boost.signals2.detail.ReportPeriodSlotCallIterator last)
    {
        while (SlotCallIteratorFacade_NotEqual((boost.ReportPeriodSlotCallIteratorFacade*)&first, (boost.ReportPeriodSlotCallIteratorFacade*)&last))
        {
            SlotCallIteratorFacade_Dereference((boost.ReportPeriodSlotCallIteratorFacade*)&first);
            SlotCallIteratorIncrement((int*)&first);
        }
    }

    /// <summary>
    /// slot_call_iterator dereference: the slot is called only while the cached result is empty.
    /// The iterator holds the list node at 0, the end at 4, the cache at 8 and the callable node at
    /// 12; the cache holds the optional result at 0 and the slot invoker at 136.
    /// </summary>
    internal static unsafe boost.signals2.detail.void_type* VoidSlotCallIterator_Dereference(boost.signals2.detail.VoidSlotCallIterator* self)
    {
        int* it = (int*)self;
        boost.ug* result = (boost.ug*)it[2];
        if (OptionalVoid_IsEmpty(result))
        {
            boost.signals2.detail.void_type value;
            SlotInvoker_Call((boost.signals2.detail.VoidSignalImpl.slot_invoker*)(it[2] + 136), &value, (boost.ConnectionBodyPtr*)(it[0] + 8));
            OptionalBase_Reset((boost.optional_detail.OptionalVoidResultBase*)result, &value);
        }
        return OptionalVoid_Get(result);
    }

    /// <summary>
    /// The same dereference for the signal carrying a ReportPeriod.
    /// </summary>
    internal static unsafe boost.signals2.detail.void_type* ReportPeriodSlotCallIterator_Dereference(boost.signals2.detail.ReportPeriodSlotCallIterator* self)
    {
        int* it = (int*)self;
        boost.ug* result = (boost.ug*)it[2];
        if (OptionalVoid_IsEmpty(result))
        {
            boost.signals2.detail.void_type value;
            SlotInvoker_Call((boost.signals2.detail.ReportPeriodSignalImpl.slot_invoker*)(it[2] + 136), &value, (boost.ReportPeriodConnectionBodyPtr*)(it[0] + 8));
            OptionalBase_Reset((boost.optional_detail.OptionalVoidResultBase*)result, &value);
        }
        return OptionalVoid_Get(result);
    }

    /// <summary>
    /// slot_call_iterator increment: next list node (a node's first word), then the next callable
    /// slot, then the cached result is cleared.
    /// </summary>
    static unsafe void SlotCallIteratorIncrement(int* it)
    {
        it[0] = *(int*)it[0];
        SlotCallIteratorLockNextCallable(it);
        OptionalVoid_Reset((boost.ug*)it[2]);
    }

    /// <summary>
    /// slot_call_iterator::lock_next_callable: under each connection body's lock, the tracked
    /// objects are grabbed into the cache (offset 4), the connected (140) or disconnected (144)
    /// count goes up, and the first slot that is not blocked becomes the callable one.
    /// </summary>
    static unsafe void SlotCallIteratorLockNextCallable(int* it)
    {
        if (it[0] == it[3]) return;
        byte* cache = (byte*)it[2];
        boost.signals2.detail.uf* tracked = (boost.signals2.detail.uf*)(cache + 4);
        for (; it[0] != it[1]; it[0] = *(int*)it[0])
        {
            boost.signals2.detail.ConnectionBody* body = (boost.signals2.detail.ConnectionBody*)*(int*)(it[0] + 8);
            LockConnectionBody(body);
            try
            {
                // auto_buffer::clear: heap storage is freed and the inline storage taken back.
                if (((int*)tracked)[31] == (int)tracked)
                {
                    TrackedBuffer_DestroyBackN(tracked, (uint)((int*)tracked)[32], null);
                }
                else
                {
                    AutoBuffer_Destroy(tracked, null);
                    ((int*)tracked)[31] = (int)tracked;
                    ((int*)tracked)[30] = 10;
                }
                ((int*)tracked)[32] = 0;
                GrabTrackedObjects(body, tracked);
                if (IsConnected((boost.signals2.detail.connection_body_base*)body)) ++*(uint*)(cache + 140);
                else ++*(uint*)(cache + 144);
                // nolock_nograb_blocked: disconnected, or a blocker still holds the weak_ptr at 8.
                int blocker = *(int*)((byte*)body + 12);
                bool blocked = !IsConnected((boost.signals2.detail.connection_body_base*)body) || (blocker != 0 && *(int*)(blocker + 4) != 0);
                if (!blocked)
                {
                    it[3] = it[0];
                    break;
                }
            }
            finally
            {
                UnlockConnectionBody(body);
            }
        }
        if (it[0] == it[1]) it[3] = it[1];
    }

    /// <summary>
    /// connection_body::nolock_grab_tracked_objects: each tracked weak variant of the slot (the
    /// vector at offset 16, 12-byte elements) is locked and pushed into the buffer; the first one
    /// that has expired disconnects the slot instead.
    /// </summary>
    static unsafe void GrabTrackedObjects(boost.signals2.detail.ConnectionBody* body, boost.signals2.detail.uf* tracked)
    {
        byte* end = (byte*)*(int*)((byte*)body + 20);
        int* locked = stackalloc int[3];
        for (byte* p = (byte*)*(int*)((byte*)body + 16); p != end; p += 12)
        {
            int which = *(int*)p;
            int* storage = which >= 0 ? (int*)(p + 4) : *(int**)(p + 4);
            bool expired;
            if ((which >= 0 ? which : -1 - which) == 0)
            {
                // weak_ptr<void>: lock() keeps the count only if its use count can still go up.
                int count = storage[1];
                if (count != 0 && !SpAddRefLock((int*)(count + 4))) count = 0;
                locked[0] = 0;
                locked[1] = count != 0 ? storage[0] : 0;
                locked[2] = count;
                expired = storage[1] == 0 || *(int*)(storage[1] + 4) == 0;
            }
            else
            {
                // foreign_void_weak_ptr: lock (slot 1) returns the shared one, expired is slot 2.
                void* impl = (void*)storage[0];
                int* vtable = (int*)*(int*)impl;
                locked[0] = 1;
                ((delegate*<void*, void*, void*>)(void*)vtable[1])(impl, locked + 1);
                expired = ((delegate*<void*, bool>)(void*)vtable[2])(impl);
            }
            try
            {
                if (expired)
                {
                    ConnectionBody_Disconnect((boost.signals2.detail.connection_body_base*)body);
                    return;
                }
                TrackedBuffer_PushBack((int)tracked, (boost.VoidSharedPtrVariant*)locked);
            }
            finally
            {
                SharedVariantDestroy(locked);
            }
        }
    }

    /// <summary>
    /// sp_counted_base::add_ref_lock: raises the use count unless it has already reached 0.
    /// </summary>
    static unsafe bool SpAddRefLock(int* use_count)
    {
        for (;;)
        {
            int count = *use_count;
            if (count == 0) return false;
            if (Interlocked.CompareExchange(ref *use_count, count + 1, count) == count) return true;
        }
    }

    /// <summary>
    /// boost::function0&lt;void&gt;::operator(): calls the invoker (second word of the vtable, whose
    /// low bit only flags a trivially copyable functor) on the functor buffer at offset 4.
    /// </summary>
    internal static unsafe void VoidFunction_Call(int self)
    {
        int vtable = *(int*)self;
        if (vtable == 0) throw new InvalidOperationException("call to empty boost::function");
        ((delegate*<void*, void>)(void*)*(int*)((vtable & -2) + 4))((void*)(self + 4));
    }

    /// <summary>
    /// boost::function1 operator() for the ReportPeriod slots: as VoidFunction_Call, passing the period on.
    /// </summary>
    internal static unsafe void ReportPeriodFunction_Call(int* self, int arg1)
    {
        int vtable = *self;
        if (vtable == 0) throw new InvalidOperationException("call to empty boost::function");
        ((delegate*<void*, ReportPeriod*, void>)(void*)*(int*)((vtable & -2) + 4))((byte*)self + 4, (ReportPeriod*)arg1);
    }

    /// <summary>
    /// Visitation step for alternative 1 (foreign_void_shared_ptr), direct or in a backup holder.
    /// </summary>
    internal static unsafe int ConvertCopyInto_VisitForeign(int internal_which, boost.VoidSharedPtrVariant.convert_copy_into* visitor, void* storage, boost.signals2.detail.foreign_void_shared_ptr* t, boost.VoidSharedPtrVariant.has_fallback_type_ backup_flag, int depth) => (internal_which >= 0) ? ConvertCopyInto_Apply(visitor, (boost.signals2.detail.foreign_void_shared_ptr*)storage, 1) : ConvertCopyInto_Apply(visitor, (boost.detail.variant.ForeignVoidSharedPtrBackupHolder*)storage, 1);

    /// <summary>
    /// convert_copy_into: copy-constructs a shared_ptr&lt;void&gt; into the visitor's storage (the
    /// count is shared, not duplicated) and returns its index, 0.
    /// </summary>
    internal static unsafe int ConvertCopyInto_Apply(boost.VoidSharedPtrVariant.convert_copy_into* visitor, boost.VoidSharedPtr* operand, int unused)
    {
        int* target = *(int**)visitor;
        target[0] = *(int*)operand;
        SharedCount_Initialize((boost.detail.shared_count*)(target + 1), (boost.detail.shared_count*)((byte*)operand + 4));
        return 0;
    }

    internal static unsafe int ConvertCopyInto_Apply(boost.VoidSharedPtrVariant.convert_copy_into* visitor, boost.detail.variant.VoidSharedPtrBackupHolder* operand, int unused) => ConvertCopyInto_Apply(visitor, BackupHolder_Get(operand), 1);

    /// <summary>
    /// convert_copy_into for foreign_void_shared_ptr: the copy owns a clone (slot 1) of the impl;
    /// index 1.
    /// </summary>
    internal static unsafe int ConvertCopyInto_Apply(boost.VoidSharedPtrVariant.convert_copy_into* visitor, boost.signals2.detail.foreign_void_shared_ptr* operand, int unused)
    {
        int* target = *(int**)visitor;
        target[0] = 0;
        void* impl = (void*)*(int*)operand;
        if (impl != null) target[0] = (int)((delegate*<void*, void*>)(void*)((int*)*(int*)impl)[1])(impl);
        return 1;
    }

    internal static unsafe int ConvertCopyInto_Apply(boost.VoidSharedPtrVariant.convert_copy_into* visitor, boost.detail.variant.ForeignVoidSharedPtrBackupHolder* operand, int unused) => ConvertCopyInto_Apply(visitor, BackupHolder_Get(operand), 1);

    /// <summary>
    /// _Uninitialized_copy0 for the tracked-pointer variants: each one is copy-constructed in place
    /// through the convert_copy_into visitation; if a copy throws, the ones built are destroyed.
    /// </summary>
    internal static unsafe boost.VoidSharedPtrVariant* UninitializedCopyImpl(boost.VoidSharedPtrVariant* _First, boost.VoidSharedPtrVariant* _Last, boost.VoidSharedPtrVariant* _Dest, std._Nonscalar_ptr_iterator_tag tag)
    {
        boost.VoidSharedPtrVariant* next = _Dest;
        try
        {
            for (; _First != _Last; _Dest = (boost.VoidSharedPtrVariant*)((byte*)_Dest + 12), _First = (boost.VoidSharedPtrVariant*)((byte*)_First + 12))
            {
                void* visitor_storage;
                boost.VoidSharedPtrVariant.convert_copy_into* visitor = ConvertCopyInto_Construct((boost.VoidSharedPtrVariant.convert_copy_into*)&visitor_storage, (byte*)_Dest + 4);
                int which = *(int*)_First;
                *(int*)_Dest = VariantVisitationImpl(which, which >= 0 ? which : -1 - which, visitor, (byte*)_First + 4, new boost.mpl.FalseTag(), new boost.VoidSharedPtrVariant.has_fallback_type_(), null, null);
            }
        }
        catch
        {
            for (; next != _Dest; next = (boost.VoidSharedPtrVariant*)((byte*)next + 12))
                SharedVariantDestroy(next);
            throw;
        }
        return _Dest;
    }

    /// <summary>
    /// std::_Allocate for the 12-byte variants: a count whose byte size would overflow is refused.
    /// </summary>
    internal static unsafe boost.VoidSharedPtrVariant* AllocateTrackedVariants(uint _Count, int unused)
    {
        return (boost.VoidSharedPtrVariant*)AllocateCount(_Count, 12);
    }

    /// <summary>
    /// std::_Allocate for container proxies (8 bytes: container and first iterator).
    /// </summary>
    internal static unsafe std._Container_proxy* AllocateContainerProxies(uint _Count, std._Container_proxy* unused)
    {
        return (std._Container_proxy*)AllocateCount(_Count, 8);
    }

    /// <summary>
    /// std::_Allocate for the deque's map of block pointers.
    /// </summary>
    internal static unsafe sbyte** AllocateCharDequeMap(uint _Count, sbyte** unused)
    {
        return (sbyte**)AllocateCount(_Count, 4);
    }

    /// <summary>
    /// Deque const_iterator dereference: the iterator's proxy (offset 0) leads to the deque, whose
    /// map (offset 4) holds blocks of 16 chars; the block index wraps at the map size (offset 8).
    /// </summary>
    internal static unsafe sbyte* CharDequeConstIterator_Dereference(std.CharDequeConstIterator* self)
    {
        int deque = *(int*)*(int*)self;
        uint offset = (uint)((int*)self)[2];
        uint block = offset / 16;
        if ((uint)*(int*)(deque + 8) <= block) block -= (uint)*(int*)(deque + 8);
        return (sbyte*)(*(int*)(*(int*)(deque + 4) + (int)block * 4) + (int)(offset % 16));
    }

    internal static unsafe System.Windows.Controls.DatePicker DatePickerHandle_Target(DatePickerHandle* self) => DatePickerHandle_Get(self);

    internal static unsafe System.Windows.Controls.TreeView TreeViewHandle_Target(TreeViewHandle* self) => TreeViewHandle_Get(self);

    internal static unsafe System.Windows.Window WindowHandle_Target(WindowHandle* self) => GetWindowTarget(self);

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Windows.Controls.Button ButtonHandle_Get(ButtonHandle* self)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
        return (System.Windows.Controls.Button)handle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Windows.Controls.TextBox TextBoxHandle_Get(TextBoxHandle* self)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
        return (System.Windows.Controls.TextBox)handle.Target;
    }

    /// <summary>
    /// marshal_as&lt;String^&gt;(std::wstring): the characters are inline below capacity 8.
    /// </summary>
    internal static unsafe string MarshalWideString(std.WideString* s)
    {
        char* data = (8u <= (uint)((int*)s)[5]) ? (char*)((int*)s)[0] : (char*)s;
        return WideCharsToString(data, WideStringSize(s));
    }

    /// <summary>
    /// The period keeps its start and end as boxed DateTime handles at offsets 0 and 4; an empty
    /// handle gives no date.
    /// </summary>
    internal static unsafe DateTime? ReportPeriod_Start(ReportPeriod* self) => (DateTime?)TimeHandle_Get((aa.GCHandleCookie*)self);

    internal static unsafe DateTime? ReportPeriod_End(ReportPeriod* self) => (DateTime?)TimeHandle_Get((aa.GCHandleCookie*)((byte*)self + 4));

    /// <summary>
    /// std::exception destructor, the recorder's Exception_Destroy.
    /// </summary>
    internal static unsafe void ExceptionBase_Destroy(std.exception* self) => Exception_Destroy(self);

    /// <summary>
    /// Copy constructor of RegInfo: the two strings at 0 and 28; if the second copy throws, the
    /// first is released.
    /// </summary>
    internal static unsafe RegInfo* RegInfo_CopyConstruct(RegInfo* self, RegInfo* other)
    {
        NarrowString_CopyConstruct((std.NarrowString*)self, (std.NarrowString*)other);
        try
        {
            NarrowString_CopyConstruct((std.NarrowString*)((byte*)self + 28), (std.NarrowString*)((byte*)other + 28));
        }
        catch
        {
            ReleaseString((std.NarrowString*)self);
            throw;
        }
        return self;
    }
}
