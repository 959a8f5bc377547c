/*
 * Bridges native-layout objects to WPF and runs a lightweight, void-result signal machinery over
 * raw memory. Managed objects (Dispatcher, delegates, Hyperlink, TextBlock, click handlers) are
 * kept in GCHandles whose IntPtr form sits in a pointer-sized slot. Each slot is filled by a
 * _Construct call, read by _Get and released by _Free, in that order. Work reaches the UI thread
 * through Dispatcher_Invoke or Dispatcher_BeginInvoke and runs in Dispatcher_RunCallback. The rest
 * reads fixed 32-bit word offsets to manage inline-or-heap tracked-object buffers, one-byte
 * optional flags, slot-call iterators and variant visitation, and to push values into the main
 * window's controls.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

internal partial class Module1
{
    /// <summary>
    /// This overload has an empty body, as do the other visitor overloads taking a visitor and a
    /// tag below. Visiting an AppController pointer this way touches neither the visitor nor the
    /// pointer.
    /// </summary>
    internal static unsafe void VisitEach(boost.signals2.detail.tracked_objects_visitor* visitor, AppController** t, int unused) { }

    internal static unsafe void gyd(boost.signals2.detail.tracked_objects_visitor* visitor, z.EmailSupportHandler** t, boost.mpl.FalseTag* tag) { }

    internal static unsafe void gye(boost.signals2.detail.tracked_objects_visitor* visitor, z.ControllerBinding** t, boost.mpl.FalseTag* tag) { }

    /// <summary>
    /// Neither pointer is read. The result is a default-constructed tag that depends only on which
    /// overload the pointer types select.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(UserActivitySummary.Window* first, UserActivitySummary.Window* last) { std._Nonscalar_ptr_iterator_tag category = new std._Nonscalar_ptr_iterator_tag(); return category; }

    /// <summary>
    /// Identity: returns v unchanged and ignores the int argument.
    /// </summary>
    internal static unsafe boost._mfi.ControllerMemberFunction* AddressOf(boost._mfi.ControllerMemberFunction* v, int unused) => v;

    /// <summary>
    /// Stores the member-function pointer in the first word of self; AddressRef_Get reads it back.
    /// </summary>
    internal static unsafe boost.detail.ControllerMemberFunctionAddressRef* AddressRef_Construct(boost.detail.ControllerMemberFunctionAddressRef* self, boost._mfi.ControllerMemberFunction* v) { *(boost._mfi.ControllerMemberFunction**)self = v; return self; }

    /// <summary>
    /// Reads the first word of self as the member-function pointer, so it returns whatever
    /// AddressRef_Construct last stored there.
    /// </summary>
    internal static unsafe boost._mfi.ControllerMemberFunction* AddressRef_Get(boost.detail.ControllerMemberFunctionAddressRef* self) => *(boost._mfi.ControllerMemberFunction**)self;

    internal static unsafe void TrackedObjectsVisitor_VisitNotFunctionPointer(boost.signals2.detail.tracked_objects_visitor* visitor, boost._mfi.ControllerMemberFunction* t, boost.mpl.TrueTag* tag) { }

    internal static unsafe void TrackedObjectsVisitor_Visit(boost.signals2.detail.tracked_objects_visitor* visitor, AppController** t) { }

    internal static unsafe void TrackedObjectsVisitor_VisitSignal(boost.signals2.detail.tracked_objects_visitor* visitor, boost._mfi.ControllerMemberFunction** t, boost.mpl.FalseTag* tag) { }

    internal static unsafe void gyo(boost.signals2.detail.tracked_objects_visitor* visitor, AppController** t, boost.mpl.FalseTag* tag) { }

    internal static unsafe void TrackedObjectsVisitor_VisitPointer(boost.signals2.detail.tracked_objects_visitor* visitor, AppController** t, boost.mpl.TrueTag* tag) { }

    internal static unsafe void TrackedObjectsVisitor_VisitNotFunctionPointer(boost.signals2.detail.tracked_objects_visitor* visitor, AppController* t, boost.mpl.TrueTag* tag) { }

    internal static unsafe void gyu(boost.signals2.detail.tracked_objects_visitor* visitor, AppController** t, boost.mpl.FalseTag* tag) { }

    /// <summary>
    /// Forwards directly to the Win32 MessageBoxW, so lpText and lpCaption must be null-terminated
    /// UTF-16 strings. The result is the ID of the button the user chose, or 0 if the call failed.
    /// </summary>
    internal static unsafe int MessageBox(HWND__* hWnd, char* lpText, char* lpCaption, uint uType) => MessageBoxW(hWnd, lpText, lpCaption, uType);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetFalse(bool* flag) { *flag = false; return false; }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AutoAnyBase_ToBool(boost.foreach_detail_.auto_any_base* self) => false;

    internal static unsafe boost.lv* gyx(boost.lv* self) => self;

    internal static unsafe string WideCharsToString(char* _src, uint _count)
    {
        // The check comes before the cast to int, because a count above int.MaxValue would turn
        // negative when cast. Example: _count 3 over the characters "abcdef" yields "abc", and
        // _count 0 yields an empty string.
        if (_count > 2147483647) throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        return new string(_src, 0, (int)_count);
    }

    /// <summary>
    /// Reads the fifth 32-bit word of the string object (byte offset 16) as its length and returns
    /// it as unsigned. This depends on 4-byte words in the object's layout.
    /// </summary>
    internal static unsafe uint WideStringSize(std.WideString* self) => (uint)((int*)self)[4];

    /// <summary>
    /// Shows the wait cursor across the whole application. The cursor stays until AutoWaitCursor_Destroy resets it, so
    /// each call must be paired with AutoWaitCursor_Destroy.
    /// </summary>
    internal static unsafe AutoWaitCursor* AutoWaitCursor_Construct(AutoWaitCursor* self)
    {
        // Mouse.OverrideCursor applies to every element in the application and takes precedence
        // over each element's own Cursor setting.
        Mouse.OverrideCursor = Cursors.Wait;
        return self;
    }

    /// <summary>
    /// Setting OverrideCursor back to null lets each element show its own cursor again. It does not
    /// restore any earlier override, so with nested wait cursors the first Destroy ends the wait
    /// cursor for all of them.
    /// </summary>
    internal static unsafe void AutoWaitCursor_Destroy(AutoWaitCursor* self) { Mouse.OverrideCursor = null; }

    /// <summary>
    /// Takes a DispatcherInfo such as those built by Dispatcher_Invoke and Dispatcher_BeginInvoke,
    /// calls the function it wraps, and then disposes it.
    /// </summary>
    internal static unsafe void Dispatcher_RunCallback(DispatcherInfo info)
    {
        try
        {
            // Dereferences the info's handle to reach the wrapped function object and calls it
            // through Tr1Function_Call.
            Tr1Function_Call((std.tr1.VoidFunctionImpl*)info.Handle.op_PointerDereference());
        }
        catch (Exception exception)
        {
            // Exceptions go to handle_unhandled_exception instead of being rethrown. A failing
            // callable therefore does not escape into the dispatcher loop, and the Dispose below
            // still runs.
            handle_unhandled_exception(exception);
        }

        // The info is disposed only after the callable has run, because the call above reads
        // through info.Handle.
        if (info != null) ((IDisposable)info).Dispose();
    }

    internal static unsafe void Dispatcher_Invoke(Dispatcher* self, DispatcherPriority priority, std.tr1.VoidFunction* f)
    {
        // Dispatcher.Invoke blocks the calling thread until the delegate has run on the
        // dispatcher's thread, so f only has to live for the duration of this call. The dispatcher
        // comes from the handle at offset 0 of self and the delegate from the handle at byte
        // offset 4; both handles must be constructed first.
        DispatcherHandle_Get((DispatcherHandle*)self).Invoke(priority, DelegateHandle_Get((DelegateHandle*)((byte*)self + 4)), new DispatcherInfo(f));
    }

    /// <summary>
    /// Asynchronous variant: BeginInvoke queues the work and returns at once, so f must stay valid
    /// until Dispatcher_RunCallback runs.
    /// </summary>
    internal static unsafe void Dispatcher_BeginInvoke(Dispatcher* self, DispatcherPriority priority, std.tr1.VoidFunction* f)
    {
        // Reads the same two handles as Dispatcher_Invoke: the dispatcher at offset 0 and the
        // delegate at byte offset 4. It wraps f in a new DispatcherInfo in the same way.
        DispatcherHandle_Get((DispatcherHandle*)self).BeginInvoke(priority, DelegateHandle_Get((DelegateHandle*)((byte*)self + 4)), new DispatcherInfo(f));
    }

    /// <summary>
    /// Pins a managed reference in a native-sized slot by storing a GCHandle as a raw pointer.
    /// Every Alloc must be matched by exactly one free call such as DispatcherHandle_Free, or the object is kept
    /// alive forever.
    /// </summary>
    internal static unsafe DispatcherHandle* DispatcherHandle_Construct(DispatcherHandle* self, System.Windows.Threading.Dispatcher t)
    {
        // GCHandle.Alloc with no type argument creates a Normal handle. That keeps the Dispatcher
        // from being collected but does not fix its address. The handle's IntPtr form is written
        // into the first word of self.
        IntPtr value = (IntPtr)GCHandle.Alloc(t);
        *(void**)self = value.ToPointer();
        return self;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void DispatcherHandle_Free(DispatcherHandle* self)
    {
        // Rebuilds the GCHandle from the raw word that DispatcherHandle_Construct stored. The word
        // must still hold a live, unfreed handle.
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)value;
        // Freeing lets the Dispatcher be collected once nothing else refers to it. The slot is
        // zeroed afterwards so it no longer carries the released handle value.
        gch.Free();
        *(void**)self = null;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Windows.Threading.Dispatcher DispatcherHandle_Get(DispatcherHandle* self)
    {
        // Converts the stored word back into a GCHandle and returns its target. This requires that
        // DispatcherHandle_Construct has run and DispatcherHandle_Free has not.
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)value;
        return (System.Windows.Threading.Dispatcher)gch.Target;
    }

    /// <summary>
    /// The same handle pattern as DispatcherHandle_Construct, here holding the delegate that Dispatcher_Invoke and Dispatcher_BeginInvoke pass to the
    /// dispatcher.
    /// </summary>
    internal static unsafe DelegateHandle* DelegateHandle_Construct(DelegateHandle* self, global::System.Delegate t)
    {
        // Allocates a Normal handle, so the delegate stays alive while this slot holds it, even if
        // no managed field refers to it.
        IntPtr value = (IntPtr)GCHandle.Alloc(t);
        *(void**)self = value.ToPointer();
        return self;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void DelegateHandle_Free(DelegateHandle* self)
    {
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)value;
        // Releases the delegate handle and zeroes the slot, mirroring DispatcherHandle_Free. After
        // this, neither Dispatcher call may use this slot until it is constructed again.
        gch.Free();
        *(void**)self = null;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe global::System.Delegate DelegateHandle_Get(DelegateHandle* self)
    {
        // Returns the delegate the handle refers to. It is cast to the base Delegate type, so
        // callers pass it to APIs that accept any delegate.
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)value;
        return (global::System.Delegate)gch.Target;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.tr1.VoidFunction* Function_Assign(std.tr1.VoidFunction* self, std.tr1.VoidFunction* _Right)
    {
        // Hands the copy to Tr1Function_Assign on the implementation view of both objects, then
        // returns self so assignments can be chained.
        Tr1Function_Assign((std.tr1.VoidFunctionImpl*)self, (std.tr1.VoidFunctionImpl*)_Right);
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Function_IsLocal(std.tr1.VoidFunctionImpl* self) => ((int*)self)[4] == (int)self;

    /// <summary>
    /// Writes _Ptr into word 4, the slot that Function_IsLocal compares against self. Passing
    /// self's own address marks the callable as held inline.
    /// </summary>
    internal static unsafe void Function_SetImpl(std.tr1.VoidFunctionImpl* self, std.tr1.VoidFunctionCallable* _Ptr) { ((int*)self)[4] = (int)_Ptr; }

    /// <summary>
    /// The Link keeps its TextBlock handle at byte offset 20 and its signal pointer at word 2.
    /// </summary>
    internal static unsafe TextBlock Link_GetTextBlock(Link* self) => TextBlockHandle_Get((TextBlockHandle*)((byte*)self + 20));

    /// <summary>
    /// Handles a click by firing the signal whose pointer is stored in word 2 (byte offset 8) of
    /// the Link. sender and e are not read.
    /// </summary>
    internal static unsafe void Link_OnClick(Link* self, object sender, RoutedEventArgs e)
    {
        try
        {
            VoidSignal_Call(((int*)self)[2]);
        }
        catch (Exception exception)
        {
            // Any exception thrown by a connected slot goes to handle_unhandled_exception, so it
            // does not propagate out of the routed-event handler.
            handle_unhandled_exception(exception);
        }
    }

    /// <summary>
    /// Fires the same word-2 signal as Link_OnClick but without a catch, so exceptions from slots
    /// reach the caller.
    /// </summary>
    internal static unsafe void Signal_Invoke(boost.signals2.VoidSignalAlt* self) => VoidSignal_Call(((int*)self)[2]);

    internal static unsafe msclr.tz* HyperlinkRoot_Construct(msclr.tz* self, Hyperlink _ptr)
    {
        // Holds the Hyperlink through a Normal GCHandle in the first word of self, the same slot
        // layout HyperlinkHandle_Get reads.
        IntPtr value = (IntPtr)GCHandle.Alloc(_ptr);
        *(void**)self = value.ToPointer();
        return self;
    }

    /// <summary>
    /// This and HyperlinkRoot_Get both read the handle in the first word and return the same
    /// Hyperlink.
    /// </summary>
    internal static unsafe Hyperlink HyperlinkRoot_Arrow(msclr.tz* self) => HyperlinkHandle_Get((HyperlinkHandle*)self);

    internal static unsafe Hyperlink HyperlinkRoot_Get(msclr.tz* self) => HyperlinkHandle_Get((HyperlinkHandle*)self);

    internal static unsafe msclr.ua* TextBlockRoot_Construct(msclr.ua* self, TextBlock _ptr)
    {
        // Stores the TextBlock's handle in the first word, which TextBlockRoot_Get and
        // TextBlockRoot_IsSet later read through the TextBlockHandle view.
        IntPtr value = (IntPtr)GCHandle.Alloc(_ptr);
        *(void**)self = value.ToPointer();
        return self;
    }

    internal static unsafe TextBlock TextBlockRoot_Get(msclr.ua* self) => TextBlockHandle_Get((TextBlockHandle*)self);

    internal static unsafe ClickHandlerHandle* ClickHandlerHandle_Construct(ClickHandlerHandle* self, RoutedEventHandler t)
    {
        // Keeps the click handler alive through a Normal handle, so a RoutedEventHandler created
        // only for this slot is not collected while the slot holds it.
        IntPtr value = (IntPtr)GCHandle.Alloc(t);
        *(void**)self = value.ToPointer();
        return self;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void ClickHandlerHandle_Free(ClickHandlerHandle* self)
    {
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)value;
        // Releases the handler's handle and zeroes the slot. This must happen exactly once per
        // construct.
        gch.Free();
        *(void**)self = null;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe RoutedEventHandler ClickHandlerHandle_Get(ClickHandlerHandle* self)
    {
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)value;
        // Returns the stored handler cast back to RoutedEventHandler. The slot must hold a live
        // handle.
        return (RoutedEventHandler)gch.Target;
    }

    /// <summary>
    /// Passes the signal pointer in word 2, the same one Link_OnClick and Signal_Invoke fire, to
    /// VoidSignal_DisconnectAllSlots.
    /// </summary>
    internal static unsafe void Signal_DisconnectAllSlots(boost.signals2.VoidSignalAlt* self) => VoidSignal_DisconnectAllSlots(((int*)self)[2]);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HyperlinkRoot_IsSet(msclr.tz* self) => HyperlinkHandle_Get((HyperlinkHandle*)self) != null;

    internal static unsafe HyperlinkHandle* HyperlinkHandle_Construct(HyperlinkHandle* self, Hyperlink t)
    {
        // Same Normal-handle pattern as the other _Construct methods, for a Hyperlink.
        IntPtr value = (IntPtr)GCHandle.Alloc(t);
        *(void**)self = value.ToPointer();
        return self;
    }

    /// <summary>
    /// Handle release for the Hyperlink slot; the same single-free rule as DispatcherHandle_Free applies.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void HyperlinkHandle_Free(HyperlinkHandle* self)
    {
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)value;
        gch.Free();
        *(void**)self = null;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Hyperlink HyperlinkHandle_Get(HyperlinkHandle* self)
    {
        // Returns the Hyperlink target of the handle in the first word, which HyperlinkRoot_Arrow,
        // HyperlinkRoot_Get and HyperlinkRoot_IsSet all rely on.
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)value;
        return (Hyperlink)gch.Target;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TextBlockRoot_IsSet(msclr.ua* self) => TextBlockHandle_Get((TextBlockHandle*)self) != null;

    internal static unsafe TextBlockHandle* TextBlockHandle_Construct(TextBlockHandle* self, TextBlock t)
    {
        // Same Normal-handle pattern, for a TextBlock. Link_GetTextBlock reads such a handle at
        // byte offset 20 of a Link.
        IntPtr value = (IntPtr)GCHandle.Alloc(t);
        *(void**)self = value.ToPointer();
        return self;
    }

    /// <summary>
    /// Handle release for the TextBlock slot; the same single-free rule as DispatcherHandle_Free applies.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void TextBlockHandle_Free(TextBlockHandle* self)
    {
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)value;
        gch.Free();
        *(void**)self = null;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe TextBlock TextBlockHandle_Get(TextBlockHandle* self)
    {
        // Returns the TextBlock target. The slot must hold a live handle.
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)value;
        return (TextBlock)gch.Target;
    }

    /// <summary>
    /// Zeroes both words, at byte offsets 0 and 4, so the pointer starts with no object and no
    /// count.
    /// </summary>
    internal static unsafe boost.VoidInvocationStatePtr* InvocationStatePtr_Construct(boost.VoidInvocationStatePtr* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Returns self unchanged and writes nothing.
    /// </summary>
    internal static unsafe boost.signals2.detail.VoidSignalImpl.slot_invoker* SlotInvoker_Construct(boost.signals2.detail.VoidSignalImpl.slot_invoker* self) => self;

    /// <summary>
    /// The first byte is the engaged flag (1 = holds a value, 0 = empty), and the payload starts at
    /// byte 1, as OptionalVoid_Get shows. Clearing the flag is enough to reset it.
    /// </summary>
    internal static unsafe void OptionalVoid_Reset(boost.ug* self) { if (*(byte*)self != 0) { *(sbyte*)self = 0; } }

    /// <summary>
    /// Reads word 2 (byte offset 8) of the invocation state as the combiner pointer.
    /// </summary>
    internal static unsafe boost.signals2.VoidResultCombiner* InvocationState_GetCombiner(boost.signals2.detail.VoidSignalImpl.invocation_state* self) => (boost.signals2.VoidResultCombiner*)((int*)self)[2];

    /// <summary>
    /// Records three raw pointers at byte offsets 0, 4 and 8, in argument order: cache, sig,
    /// connection_bodies. Nothing is copied or freed here.
    /// </summary>
    internal static unsafe boost.signals2.detail.VoidSignalImpl.invocation_janitor* InvocationJanitor_Construct(boost.signals2.detail.VoidSignalImpl.invocation_janitor* self, boost.signals2.detail.VoidSlotCallIteratorCache* cache, boost.signals2.detail.VoidSignalImpl* sig, boost.signals2.detail.ConnectionList* connection_bodies)
    {
        *(int*)self = (int)cache;
        *(int*)((byte*)self + 4) = (int)sig;
        *(int*)((byte*)self + 8) = (int)connection_bodies;
        return self;
    }

    internal static unsafe void AutoBufferMembers_Destroy(boost.signals2.detail.uf.members_type* self) { }

    /// <summary>
    /// Tears down the buffer of locked tracked objects. Elements are destroyed only when the count
    /// is non-zero, and the storage is deleted only when the capacity exceeds 10, because up to 10
    /// elements live inline in the object itself.
    /// </summary>
    internal static unsafe void AutoBuffer_Destroy(boost.signals2.detail.uf* self, boost.FalseType* x)
    {
        // Word 32 (byte offset 128) holds the element count, word 30 the capacity and word 31 the
        // storage pointer, as AutoBuffer_Construct sets them.
        uint size = ((uint*)self)[32];
        if (size != 0) TrackedBuffer_DestroyBackN(self, size, x);

        // Example: a buffer whose capacity grew to 40 has separate storage in word 31, and that
        // storage is deleted. At capacity 10, word 31 still points at self and is left alone.
        if (((uint*)self)[30] > 10)
            delete(((void**)self)[31]);
    }

    /// <summary>
    /// Starts empty with capacity 10 and a storage pointer aimed at self, so the first 10 elements
    /// need no allocation.
    /// </summary>
    internal static unsafe boost.signals2.detail.uf* AutoBuffer_Construct(boost.signals2.detail.uf* self)
    {
        ((int*)self)[30] = 10;
        ((int*)self)[31] = (int)self;
        ((int*)self)[32] = 0;
        return self;
    }

    internal static unsafe void AlignedStorage_Destroy(boost.LockedObjectsStorage* self) { }

    /// <summary>
    /// Returns self unchanged and does not store group_compare. The parameterless overload below is
    /// likewise an identity.
    /// </summary>
    internal static unsafe boost.signals2.detail.GroupKeyLess* GroupKeyLess_Construct(boost.signals2.detail.GroupKeyLess* self, std.IntLess* group_compare) => self;

    /// <summary>
    /// Clears the flag byte so the optional starts empty. The payload bytes are left untouched.
    /// </summary>
    internal static unsafe boost.ug* OptionalVoid_Construct(boost.ug* self) { *(sbyte*)self = 0; return self; }

    /// <summary>
    /// Clears the flag only when it is set. Like OptionalBase_Reset, it never touches the payload.
    /// </summary>
    internal static unsafe void OptionalBase_Destroy(boost.optional_detail.OptionalVoidResultBase* self) { if (*(byte*)self != 0) { *(sbyte*)self = 0; } }

    /// <summary>
    /// Reads the first word as the combiner pointer. A zero word yields a null pointer.
    /// </summary>
    internal static unsafe boost.signals2.VoidResultCombiner* CombinerPtr_Get(boost.VoidResultCombinerPtr* self) => (boost.signals2.VoidResultCombiner*)*(int*)self;

    /// <summary>
    /// Mirrors the rule in AutoBuffer_Destroy: buffers of capacity 10 or less are inline and must never be passed
    /// to delete.
    /// </summary>
    internal static unsafe void AutoBuffer_Deallocate(boost.signals2.detail.uf* self, boost.VoidSharedPtrVariant* @where, uint capacity_arg) { if (capacity_arg > 10) delete(@where); }

    /// <summary>
    /// Writes only the capacity into word 30. The storage pointer in word 31 and the count in word
    /// 32 keep their values.
    /// </summary>
    internal static unsafe boost.signals2.detail.uf.members_type* AutoBufferMembers_Construct(boost.signals2.detail.uf.members_type* self, uint capacity)
    {
        ((int*)self)[30] = (int)capacity;
        return self;
    }

    internal static unsafe void* AutoBufferMembers_Address(boost.signals2.detail.uf.members_type* self) => self;

    internal static unsafe boost.optional_detail.OptionalVoidResultBase* OptionalBase_Construct(boost.optional_detail.OptionalVoidResultBase* self) { *(sbyte*)self = 0; return self; }

    internal static unsafe void OptionalBase_DestroyValue(boost.optional_detail.OptionalVoidResultBase* self) { if (*(byte*)self != 0) { *(sbyte*)self = 0; } }

    /// <summary>
    /// The allocator view is self reinterpreted, with no separate allocator state.
    /// </summary>
    internal static unsafe std.LockedObjectsAllocator* AutoBuffer_GetAllocator(boost.signals2.detail.uf* self) => (std.LockedObjectsAllocator*)self;

    internal static unsafe boost.LockedObjectsStorage* AlignedStorage_Construct(boost.LockedObjectsStorage* self) => self;

    internal static unsafe void* AlignedStorage_Address(boost.LockedObjectsStorage* self) => self;

    internal static unsafe std.ConnectionBodyAllocator* esv(std.ConnectionBodyAllocator* self) => self;

    internal static unsafe std.ff* etm(std.ff* self) => self;

    internal static unsafe boost.signals2.detail.GroupKeyLess* GroupKeyLess_Construct(boost.signals2.detail.GroupKeyLess* self) => self;

    /// <summary>
    /// Clears the flag unconditionally, unlike the reset methods, which first test it.
    /// </summary>
    internal static unsafe void OptionalBase_DestroyImpl(boost.optional_detail.OptionalVoidResultBase* self, boost.mpl.FalseTag tag) { *(sbyte*)self = 0; }

    internal static unsafe void* AlignedStorageAddress(boost.detail.aligned_storage.ul* self) => self;

    /// <summary>
    /// The payload address is one byte past the flag, matching OptionalVoid_Get.
    /// </summary>
    internal static unsafe boost.signals2.detail.void_type* OptionalBase_Get(boost.optional_detail.OptionalVoidResultBase* self) => (boost.signals2.detail.void_type*)((byte*)self + 1);

    internal static unsafe boost.signals2.detail.void_type* OptionalBase_GetConst(boost.optional_detail.OptionalVoidResultBase* self) => (boost.signals2.detail.void_type*)((byte*)self + 1);

    internal static unsafe boost.signals2.detail.void_type* OptionalBase_CastPointer(boost.optional_detail.OptionalVoidResultBase* self, boost.signals2.detail.void_type* p, boost.mpl.FalseTag tag) => p;

    internal static unsafe void* AlignedStorage_Address(boost.optional_detail.um* self) => self;

    /// <summary>
    /// Forwards the combiner and the iterator pair straight to CombineVoidSlots. The invoker object
    /// itself is not read.
    /// </summary>
    internal static unsafe void Combiner_Invoke(boost.signals2.detail.CombinerInvoker* self, boost.signals2.VoidResultCombiner* combiner, boost.signals2.detail.VoidSlotCallIterator first, boost.signals2.detail.VoidSlotCallIterator last) { CombineVoidSlots(combiner, first, last); }

    /// <summary>
    /// Records the container pointer in the first word. MakeBackInserter does exactly the same.
    /// </summary>
    internal static unsafe std.LockedObjectsBackInserter* BackInserter_Construct(std.LockedObjectsBackInserter* self, boost.signals2.detail.uf* _Cont)
    {
        *(int*)self = (int)_Cont;
        return self;
    }

    internal static unsafe std.LockedObjectsBackInserter* MakeBackInserter(std.LockedObjectsBackInserter* self, boost.signals2.detail.uf* _Cont)
    {
        *(int*)self = (int)_Cont;
        return self;
    }

    /// <summary>
    /// Each assignment appends _Val to the container recorded in the first word, through
    /// TrackedBuffer_PushBack, and returns self so the same inserter takes the next element.
    /// </summary>
    internal static unsafe std.LockedObjectsBackInserter* BackInserter_Assign(std.LockedObjectsBackInserter* self, boost.VoidSharedPtrVariant* _Val) { TrackedBuffer_PushBack(*(int*)self, _Val); return self; }

    internal static unsafe std.LockedObjectsBackInserter* hcz(std.LockedObjectsBackInserter* self) => self;

    /// <summary>
    /// Capacities up to 10 reuse the inline space at self, and larger ones get fresh storage from
    /// AllocateTrackedVariants. Example: 10 returns self, while 11 allocates room for 11 elements.
    /// </summary>
    internal static unsafe boost.VoidSharedPtrVariant* AutoBuffer_Allocate(boost.signals2.detail.uf* self, uint capacity_arg) => (capacity_arg <= 10) ? (boost.VoidSharedPtrVariant*)self : AllocateTrackedVariants(capacity_arg, 0);

    /// <summary>
    /// Begin is the storage pointer in word 31: self while inline, separate storage after growth.
    /// </summary>
    internal static unsafe boost.VoidSharedPtrVariant* AutoBuffer_Begin(boost.signals2.detail.uf* self) => (boost.VoidSharedPtrVariant*)((int*)self)[31];

    /// <summary>
    /// Elements are 12 bytes wide, so end is the storage pointer plus count times 12. Example:
    /// storage at 0x5000 holding 3 elements gives 0x5024, which is 0x5000 plus 36.
    /// </summary>
    internal static unsafe boost.VoidSharedPtrVariant* AutoBuffer_End(boost.signals2.detail.uf* self) => (boost.VoidSharedPtrVariant*)(((int*)self)[32] * 12 + ((int*)self)[31]);

    /// <summary>
    /// Each of the four AnyPointer overloads returns self unchanged and never reads the source
    /// pointer.
    /// </summary>
    internal static unsafe boost.detail.sp_any_pointer* AnyPointer_FromSignalPtr(boost.detail.sp_any_pointer* self, boost.VoidSignalImplPtr* b) => self;

    internal static unsafe boost.detail.sp_any_pointer* AnyPointer_FromSignal(boost.detail.sp_any_pointer* self, boost.signals2.detail.VoidSignalImpl* b) => self;

    internal static unsafe boost.detail.sp_any_pointer* AnyPointer_FromCombinerPtr(boost.detail.sp_any_pointer* self, boost.VoidResultCombinerPtr* b) => self;

    internal static unsafe boost.detail.sp_any_pointer* AnyPointer_FromCombiner(boost.detail.sp_any_pointer* self, boost.signals2.VoidResultCombiner* b) => self;

    /// <summary>
    /// Quadruples the capacity by shifting left two bits: 10 becomes 40, and 40 becomes 160. The
    /// shift is done in uint, so capacities of 0x40000000 or more wrap around.
    /// </summary>
    internal static uint GrowPolicy_NewCapacity(uint capacity) => capacity << 2;

    /// <summary>
    /// All AutoBuffer_CopyImpl and AutoBuffer_CopyRandomAccess overloads end in the same
    /// four-argument UninitializedCopyImpl call with a non-scalar tag.
    /// </summary>
    internal static unsafe void AutoBuffer_CopyImpl(boost.VoidSharedPtrVariant* begin, boost.VoidSharedPtrVariant* end, boost.VoidSharedPtrVariant* @where) { std._Nonscalar_ptr_iterator_tag categ = new std._Nonscalar_ptr_iterator_tag(); UninitializedCopyImpl(begin, end, @where, categ); }

    internal static unsafe boost.signals2.detail.void_type* SlotCallIteratorFacade_Dereference(boost.VoidSlotCallIteratorFacade* self) => VoidSlotCallIterator_Dereference((boost.signals2.detail.VoidSlotCallIterator*)self);

    /// <summary>
    /// Returns null for every type_info, so no deleter is ever found through this path.
    /// </summary>
    internal static unsafe void* GetDeleter(boost.detail.uq* self, type_info* b) => (void*)0;

    /// <summary>
    /// Deletes the pointer held in word 3 (byte offset 12) of self.
    /// </summary>
    internal static unsafe void SpCountedImpl_Dispose(boost.detail.ur* self) { delete((void*)((int*)self)[3]); }

    internal static unsafe void* GetDeleter(boost.detail.ur* self, type_info* b) => (void*)0;

    internal static unsafe boost.signals2.detail.VoidSlotCallIterator* SlotCallIteratorFacade_Derived(boost.VoidSlotCallIteratorFacade* self) => (boost.signals2.detail.VoidSlotCallIterator*)self;

    internal static unsafe boost.signals2.detail.VoidSlotCallIterator* SlotCallIteratorFacade_DerivedConst(boost.VoidSlotCallIteratorFacade* self) => (boost.signals2.detail.VoidSlotCallIterator*)self;

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SlotCallIteratorFacade_NotEqual(boost.VoidSlotCallIteratorFacade* lhs, boost.VoidSlotCallIteratorFacade* rhs) => *((int*)lhs) != *((int*)rhs);

    /// <summary>
    /// Deletes the combiner directly, with no reference counting.
    /// </summary>
    internal static unsafe void DeleteCombiner(boost.signals2.VoidResultCombiner* x) { delete(x); }

    internal static unsafe void AutoBuffer_CopyImpl(boost.VoidSharedPtrVariant* begin, boost.VoidSharedPtrVariant* end, boost.VoidSharedPtrVariant* @where, std.random_access_iterator_tag tag) { std._Nonscalar_ptr_iterator_tag categ = new std._Nonscalar_ptr_iterator_tag(); UninitializedCopyImpl(begin, end, @where, categ); }

    internal static unsafe boost.signals2.detail.void_type* IteratorCoreAccess_Dereference(boost.signals2.detail.VoidSlotCallIterator* f) => VoidSlotCallIterator_Dereference(f);

    /// <summary>
    /// Calls the slot function located 40 bytes past the connection body's address and returns b
    /// unchanged, since the call yields no value to store.
    /// </summary>
    internal static unsafe boost.signals2.detail.void_type* SlotInvoker_Call(boost.signals2.detail.VoidSignalImpl.slot_invoker* self, boost.signals2.detail.void_type* b, boost.ConnectionBodyPtr* connectionBody) { VoidFunction_Call(*(int*)connectionBody + 40); return b; }

    /// <summary>
    /// Payload begins at byte 1, directly after the flag byte.
    /// </summary>
    internal static unsafe boost.signals2.detail.void_type* OptionalVoid_Get(boost.ug* self) => (boost.signals2.detail.void_type*)((byte*)self + 1);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool OptionalVoid_IsEmpty(boost.ug* self) => *(byte*)self == 0;

    internal static unsafe void OptionalBase_Reset(boost.optional_detail.OptionalVoidResultBase* self) { if (*(byte*)self != 0) { *(sbyte*)self = 0; } }

    /// <summary>
    /// Only the flag changes: an empty optional becomes engaged, and an engaged one is left as it
    /// is. val is not read.
    /// </summary>
    internal static unsafe void OptionalBase_Reset(boost.optional_detail.OptionalVoidResultBase* self, boost.signals2.detail.void_type* val) { if (*(byte*)self == 0) { *(sbyte*)self = 1; } }

    /// <summary>
    /// Behaves exactly like SlotInvoker_Call. The extra argument is ignored.
    /// </summary>
    internal static unsafe boost.signals2.detail.void_type* SlotInvoker_CallWithResult(boost.signals2.detail.VoidSignalImpl.slot_invoker* self, boost.signals2.detail.void_type* b, boost.ConnectionBodyPtr* connectionBody, boost.signals2.detail.void_type* unused) { VoidFunction_Call(*(int*)connectionBody + 40); return b; }

    internal static unsafe void OptionalBase_Assign(boost.optional_detail.OptionalVoidResultBase* self, boost.signals2.detail.void_type* val) { if (*(byte*)self == 0) { *(sbyte*)self = 1; } }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool OptionalBase_IsInitialized(boost.optional_detail.OptionalVoidResultBase* self) => *(byte*)self != 0;

    internal static unsafe boost.signals2.detail.void_type* OptionalBase_GetImpl(boost.optional_detail.OptionalVoidResultBase* self) => (boost.signals2.detail.void_type*)((byte*)self + 1);

    /// <summary>
    /// Sets the flag to 1 whether or not it was already set. val is not read.
    /// </summary>
    internal static unsafe void OptionalBase_ConstructValue(boost.optional_detail.OptionalVoidResultBase* self, boost.signals2.detail.void_type* val) { *(sbyte*)self = 1; }

    /// <summary>
    /// The body is empty, so assigning through this overload writes nothing, not even the flag.
    /// </summary>
    internal static unsafe void OptionalBase_AssignValue(boost.optional_detail.OptionalVoidResultBase* self, boost.signals2.detail.void_type* val, boost.mpl.FalseTag tag) { }

    internal static unsafe boost.signals2.detail.void_type* OptionalBase_Dereference(boost.optional_detail.OptionalVoidResultBase* self, boost.signals2.detail.void_type* p, boost.mpl.FalseTag tag) => p;

    /// <summary>
    /// The slot function lives at byte offset 24 of the slot object.
    /// </summary>
    internal static unsafe boost.VoidSlotFunction* SignalSlot_GetSlotFunction(boost.signals2.VoidSignalSlot* self) => (boost.VoidSlotFunction*)((byte*)self + 24);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorCoreAccess_Equal(boost.signals2.detail.VoidSlotCallIterator* f1, boost.signals2.detail.VoidSlotCallIterator* f2, boost.mpl.TrueTag tag) => *((int*)f1) == *((int*)f2);

    internal static unsafe void AutoBuffer_CopyRandomAccess(boost.VoidSharedPtrVariant* begin, boost.VoidSharedPtrVariant* end, boost.VoidSharedPtrVariant* @where, boost.FalseType* tag) { std._Nonscalar_ptr_iterator_tag categ = new std._Nonscalar_ptr_iterator_tag(); UninitializedCopyImpl(begin, end, @where, categ); }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SlotCallIterator_Equal(boost.signals2.detail.VoidSlotCallIterator* self, boost.signals2.detail.VoidSlotCallIterator* other) => *((int*)self) == *((int*)other);

    /// <summary>
    /// Builds the non-scalar tag and returns whatever the four-argument UninitializedCopyImpl
    /// returns.
    /// </summary>
    internal static unsafe boost.VoidSharedPtrVariant* UninitializedCopy(boost.VoidSharedPtrVariant* _First, boost.VoidSharedPtrVariant* _Last, boost.VoidSharedPtrVariant* _Dest) { std._Nonscalar_ptr_iterator_tag categ = new std._Nonscalar_ptr_iterator_tag(); return UninitializedCopyImpl(_First, _Last, _Dest, categ); }

    internal static unsafe boost.VoidSharedPtrVariant* UncheckedIterator(boost.VoidSharedPtrVariant* _Src) => _Src;

    /// <summary>
    /// The tag argument makes overload resolution pick the four-argument version, so this
    /// three-argument overload does not call itself.
    /// </summary>
    internal static unsafe boost.VoidSharedPtrVariant* UninitializedCopyImpl(boost.VoidSharedPtrVariant* _First, boost.VoidSharedPtrVariant* _Last, boost.VoidSharedPtrVariant* _Dest) { std._Nonscalar_ptr_iterator_tag categ = new std._Nonscalar_ptr_iterator_tag(); return UninitializedCopyImpl(_First, _Last, _Dest, categ); }

    /// <summary>
    /// Writes _Src into the word at _Dest and returns _Dest.
    /// </summary>
    internal static unsafe boost.VoidSharedPtrVariant** RecheckedIterator(boost.VoidSharedPtrVariant** _Dest, boost.VoidSharedPtrVariant* _Src)
    {
        *(int*)_Dest = (int)_Src;
        return _Dest;
    }

    internal static unsafe boost.VoidSharedPtrVariant* PassThroughVoidSharedPtrVariant(boost.VoidSharedPtrVariant* _Arg) => _Arg;

    internal static unsafe void ConvertCopyInto_Destroy(boost.VoidSharedPtrVariant.convert_copy_into* self) { }

    internal static unsafe boost.VoidSharedPtrVariant.convert_copy_into* ConvertCopyInto_Construct(boost.VoidSharedPtrVariant.convert_copy_into* self, void* storage)
    {
        ((int*)self)[0] = (int)storage;
        return self;
    }

    internal static unsafe int VariantVisitationImpl(int internal_which, int logical_which, boost.VoidSharedPtrVariant.convert_copy_into* visitor, void* storage, boost.mpl.FalseTag tag, boost.VoidSharedPtrVariant.has_fallback_type_ no_backup_flag, boost.mpl.Int0* types, boost.detail.variant.VoidSharedPtrVariantVisitationStep* step)
    {
        // Dispatches on logical_which: 0 goes to VariantVisitationInvoke, 1 goes to
        // ConvertCopyInto_VisitForeign, and any other value returns 0 without visiting.
        switch (logical_which)
        {
        case 0:
            return VariantVisitationInvoke(internal_which, visitor, storage, null, no_backup_flag, 1);
        case 1:
            return ConvertCopyInto_VisitForeign(internal_which, visitor, storage, null, no_backup_flag, 1);
        }
        return 0;
    }

    /// <summary>
    /// A non-negative internal_which means the value sits directly in storage. A negative one means
    /// storage holds a backup holder, so the other ConvertCopyInto_Apply overload is used. Example:
    /// 0 applies to a shared pointer in place, while -1 applies to a backup holder.
    /// </summary>
    internal static unsafe int VariantVisitationInvoke(int internal_which, boost.VoidSharedPtrVariant.convert_copy_into* visitor, void* storage, boost.VoidSharedPtr* t, boost.VoidSharedPtrVariant.has_fallback_type_ backup_flag, int depth) => (internal_which >= 0) ? ConvertCopyInto_Apply(visitor, (global::boost.VoidSharedPtr*)storage, 1) : ConvertCopyInto_Apply(visitor, (global::boost.detail.variant.VoidSharedPtrBackupHolder*)storage, 1);

    /// <summary>
    /// Returns 0 without calling the visitor. The same holds for the end-step overload that
    /// follows.
    /// </summary>
    internal static unsafe int VariantVisitationInvokeUnrolled(int internal_which, boost.VoidSharedPtrVariant.convert_copy_into* visitor, void* storage, boost.detail.variant.apply_visitor_unrolled* step, boost.VoidSharedPtrVariant.has_fallback_type_ no_backup_flag, int depth) { return 0; }

    internal static unsafe int VariantVisitationImpl(int internal_which, int logical_which, boost.VoidSharedPtrVariant.convert_copy_into* visitor, void* storage, boost.mpl.TrueTag tag, boost.VoidSharedPtrVariant.has_fallback_type_ no_backup_flag, boost.mpl.Int20* types, boost.detail.variant.VisitationEndStep* step) { return 0; }

    /// <summary>
    /// Applies the same sign rule on internal_which as VariantVisitationInvoke.
    /// </summary>
    internal static unsafe int VariantVisitationInvokeImpl(int internal_which, boost.VoidSharedPtrVariant.convert_copy_into* visitor, void* storage, boost.VoidSharedPtr* t, boost.mpl.FalseTag tag) => (internal_which >= 0) ? ConvertCopyInto_Apply(visitor, (global::boost.VoidSharedPtr*)storage, 1) : ConvertCopyInto_Apply(visitor, (global::boost.detail.variant.VoidSharedPtrBackupHolder*)storage, 1);

    /// <summary>
    /// A backup holder keeps a pointer to the real value in its first word, and this returns that
    /// pointer.
    /// </summary>
    internal static unsafe boost.signals2.detail.foreign_void_shared_ptr* BackupHolder_Get(boost.detail.variant.ForeignVoidSharedPtrBackupHolder* self) => (boost.signals2.detail.foreign_void_shared_ptr*)*(int*)self;

    internal static unsafe boost.VoidSharedPtr* BackupHolder_Get(boost.detail.variant.VoidSharedPtrBackupHolder* self) => (boost.VoidSharedPtr*)*(int*)self;

    internal static int hgz() => 0;

    internal static unsafe boost.uw* hha(boost.uw* self) => self;

    internal static unsafe void hhb(boost.uw* self) { }

    internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(boost.VoidSharedPtrVariant* first, boost.VoidSharedPtrVariant* last) { std._Nonscalar_ptr_iterator_tag category = new std._Nonscalar_ptr_iterator_tag(); return category; }

    /// <summary>
    /// Destruction forwards to ExceptionBase_Destroy on the base exception view of the object.
    /// </summary>
    internal static unsafe void BadFunctionCall_Destroy(boost.bad_function_call* self) => ExceptionBase_Destroy((std.exception*)self);

    /// <summary>
    /// The guard starts with its flag at 0. ScopeGuard_Dismiss sets the flag to 1.
    /// </summary>
    internal static unsafe boost.multi_index.detail.scope_guard_impl_base* ScopeGuard_Construct(boost.multi_index.detail.scope_guard_impl_base* self) { *(sbyte*)self = 0; return self; }

    /// <summary>
    /// The body is empty, so the flag is never consulted when the guard is destroyed.
    /// </summary>
    internal static unsafe void ScopeGuard_Destroy(boost.multi_index.detail.scope_guard_impl_base* self) { }

    /// <summary>
    /// Always allocates through AllocateTrackedVariants, unlike AutoBuffer_Allocate, which uses
    /// inline space for up to 10 elements.
    /// </summary>
    internal static unsafe boost.VoidSharedPtrVariant* VariantAllocator_Allocate(std.LockedObjectsAllocator* self, uint _Count) => AllocateTrackedVariants(_Count, 0);

    internal static unsafe void ScopeGuard_Dismiss(boost.multi_index.detail.scope_guard_impl_base* self) { *(sbyte*)self = 1; }

    /// <summary>
    /// This and the following Cast helpers only reinterpret the storage pointer. They neither check
    /// nor copy anything.
    /// </summary>
    internal static unsafe boost.VoidSharedPtr* CastStorageToSharedPtr(void* storage) => (global::boost.VoidSharedPtr*)storage;

    internal static unsafe boost.VoidSharedPtr* BackupHolder_GetConst(boost.detail.variant.VoidSharedPtrBackupHolder* self) => (boost.VoidSharedPtr*)*(int*)self;

    internal static unsafe boost.detail.variant.VoidSharedPtrBackupHolder* CastStorageToSharedPtrBackup(void* storage) => (global::boost.detail.variant.VoidSharedPtrBackupHolder*)storage;

    internal static unsafe boost.signals2.detail.foreign_void_shared_ptr* CastStorageToForeignPtr(void* storage) => (global::boost.signals2.detail.foreign_void_shared_ptr*)storage;

    internal static unsafe boost.signals2.detail.foreign_void_shared_ptr* BackupHolder_GetConst(boost.detail.variant.ForeignVoidSharedPtrBackupHolder* self) => (boost.signals2.detail.foreign_void_shared_ptr*)*(int*)self;

    internal static unsafe boost.detail.variant.ForeignVoidSharedPtrBackupHolder* CastStorageToForeignPtrBackup(void* storage) => (global::boost.detail.variant.ForeignVoidSharedPtrBackupHolder*)storage;

    /// <summary>
    /// Both overloads taking a copy_into visitor only call ForcedReturnVoid and never touch
    /// storage.
    /// </summary>
    internal static unsafe void VariantVisitationInvokeUnrolled(int internal_which, boost.detail.variant.copy_into* visitor, void* storage, boost.detail.variant.apply_visitor_unrolled* step, boost.VoidSharedPtrVariant.has_fallback_type_ no_backup_flag, int depth) { ForcedReturnVoid(); }

    internal static unsafe void VariantVisitationImpl(int internal_which, int logical_which, boost.detail.variant.copy_into* visitor, void* storage, boost.mpl.TrueTag tag, boost.VoidSharedPtrVariant.has_fallback_type_ no_backup_flag, boost.mpl.Int20* types, boost.detail.variant.VisitationEndStep* step) { ForcedReturnVoid(); }

    /// <summary>
    /// Deletes _Ptr whatever the count is.
    /// </summary>
    internal static unsafe void VariantAllocator_Deallocate(std.LockedObjectsAllocator* self, boost.VoidSharedPtrVariant* _Ptr, uint count) { delete(_Ptr); }

    internal static unsafe std.LockedObjectsAllocator* VariantAllocator_Construct(std.LockedObjectsAllocator* self) => self;

    internal static unsafe boost.detail.shared_count* SharedCount_Construct(boost.detail.shared_count* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Marks the connection body by clearing byte 4. All other bytes are left as they were.
    /// </summary>
    internal static unsafe void ConnectionBody_Disconnect(boost.signals2.detail.connection_body_base* self) { ((sbyte*)self)[4] = 0; }

    /// <summary>
    /// The window handle is at byte offset 48, the date pickers at 52 and 56, and the tree view at
    /// 64.
    /// </summary>
    internal static unsafe System.Windows.Window MainWindow_GetWindow(MainWindow* self) => WindowHandle_Target((WindowHandle*)((byte*)self + 48));

    /// <summary>
    /// Setting DataContext on the tree view makes the object available to data bindings in the tree
    /// view and its descendants, through WPF's inherited DataContext.
    /// </summary>
    internal static unsafe void MainWindow_SetDataContext(MainWindow* self, object data_context) { TreeViewHandle_Target((TreeViewHandle*)((byte*)self + 64)).DataContext = data_context; }

    /// <summary>
    /// Pushes the reporting period into the two date pickers at offsets 52 and 56. The first takes
    /// the value from ReportPeriod_Start and the second the value from ReportPeriod_End.
    /// </summary>
    internal static unsafe void MainWindow_SetReportPeriod(MainWindow* self, ReportPeriod* report_period)
    {
        DateTime? dateTime;
        DateTime? dateTime2;

        // A null value clears the picker's selection, because DatePicker.SelectedDate is nullable.
        dateTime = ReportPeriod_Start(report_period);
        DatePickerHandle_Target((DatePickerHandle*)((byte*)self + 52)).@SelectedDate = dateTime;

        // The end value goes to the second picker independently of the start, so an unset end does
        // not affect the first picker.
        dateTime2 = ReportPeriod_End(report_period);
        DatePickerHandle_Target((DatePickerHandle*)((byte*)self + 56)).@SelectedDate = dateTime2;
    }
}
