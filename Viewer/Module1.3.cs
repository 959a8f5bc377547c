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
    internal static unsafe void gyc(boost.signals2.detail.tracked_objects_visitor* visitor, AppController** t, int unused) { }

    internal static unsafe void gyd(boost.signals2.detail.tracked_objects_visitor* visitor, z.mj** t, boost.mpl.bb* tag) { }

    internal static unsafe void gye(boost.signals2.detail.tracked_objects_visitor* visitor, z.mk** t, boost.mpl.bb* tag) { }

    internal static unsafe std._Nonscalar_ptr_iterator_tag gyf(UserActivitySummary.Window* first, UserActivitySummary.Window* last) { std._Nonscalar_ptr_iterator_tag category = new std._Nonscalar_ptr_iterator_tag(); return category; }

    internal static unsafe boost._mfi.mf* gyg(boost._mfi.mf* v, int unused) => v;

    /// <summary>
    /// Stores the member-function pointer in the first word of self; gyi reads it back.
    /// </summary>
    internal static unsafe boost.detail.ta* gyh(boost.detail.ta* self, boost._mfi.mf* v) { *(boost._mfi.mf**)self = v; return self; }

    internal static unsafe boost._mfi.mf* gyi(boost.detail.ta* self) => *(boost._mfi.mf**)self;

    internal static unsafe void gyj(boost.signals2.detail.tracked_objects_visitor* visitor, boost._mfi.mf* t, boost.mpl.bf* tag) { }

    internal static unsafe void gyk(boost.signals2.detail.tracked_objects_visitor* visitor, AppController** t) { }

    internal static unsafe void gyn(boost.signals2.detail.tracked_objects_visitor* visitor, boost._mfi.mf** t, boost.mpl.bb* tag) { }

    internal static unsafe void gyo(boost.signals2.detail.tracked_objects_visitor* visitor, AppController** t, boost.mpl.bb* tag) { }

    internal static unsafe void gys(boost.signals2.detail.tracked_objects_visitor* visitor, AppController** t, boost.mpl.bf* tag) { }

    internal static unsafe void gyt(boost.signals2.detail.tracked_objects_visitor* visitor, AppController* t, boost.mpl.bf* tag) { }

    internal static unsafe void gyu(boost.signals2.detail.tracked_objects_visitor* visitor, AppController** t, boost.mpl.bb* tag) { }

    /// <summary>
    /// Forwards to the wide-character MessageBoxW, so both strings must be UTF-16 and
    /// null-terminated.
    /// </summary>
    internal static unsafe int MessageBox(HWND__* hWnd, char* lpText, char* lpCaption, uint uType) => MessageBoxW(hWnd, lpText, lpCaption, uType);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gyv(bool* flag) { *flag = false; return false; }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gyw(boost.foreach_detail_.auto_any_base* self) => false;

    internal static unsafe boost.lv* gyx(boost.lv* self) => self;

    /// <summary>
    /// Converts a UTF-16 buffer of _count chars into a managed string; the bound check must stay
    /// ahead of the (int) cast.
    /// </summary>
    internal static unsafe string gyy(char* _src, uint _count)
    {
        // The string constructor takes an int length, so any count above int.MaxValue would wrap
        // to a negative number when cast; rejecting it here gives a clear exception instead.
        if (_count > 2147483647) throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        return new string(_src, 0, (int)_count);
    }

    internal static unsafe uint gyz(std.cr* self) => (uint)((int*)self)[4];

    /// <summary>
    /// Shows the wait cursor across the whole application. The cursor stays until gzc resets it, so
    /// each call must be paired with gzc.
    /// </summary>
    internal static unsafe AutoWaitCursor* gzb(AutoWaitCursor* self)
    {
        Mouse.OverrideCursor = Cursors.Wait;
        return self;
    }

    /// <summary>
    /// Setting OverrideCursor to null gives control back to each element's own cursor.
    /// </summary>
    internal static unsafe void gzc(AutoWaitCursor* self) { Mouse.OverrideCursor = null; }

    /// <summary>
    /// Runs the callable carried by a DispatcherInfo on the dispatcher thread. Any exception is
    /// passed to handle_unhandled_exception rather than escaping into the WPF dispatcher loop.
    /// </summary>
    internal static unsafe void gzd(DispatcherInfo info)
    {
        try
        {
            gzo((std.tr1.tn*)info.Handle.op_PointerDereference());
        }
        catch (Exception exception)
        {
            handle_unhandled_exception(exception);
        }

        // The info is disposed only after the callable has run, because the call above reads
        // through info.Handle.
        if (info != null) ((IDisposable)info).Dispose();
    }

    /// <summary>
    /// Synchronous variant: Dispatcher.Invoke blocks the caller until the callable has run on the
    /// dispatcher thread.
    /// </summary>
    internal static unsafe void gzf(Dispatcher* self, DispatcherPriority priority, std.tr1.tj* f)
    {
        // The object holds two GCHandle slots: the target Dispatcher at offset 0 and the delegate
        // to invoke at offset 4.
        gzj((tk*)self).Invoke(priority, (global::System.Delegate)gzm((tl*)((byte*)self + 4)), new DispatcherInfo(f));
    }

    /// <summary>
    /// Asynchronous variant: BeginInvoke queues the work and returns at once, so f must stay valid
    /// until gzd runs.
    /// </summary>
    internal static unsafe void gzg(Dispatcher* self, DispatcherPriority priority, std.tr1.tj* f)
    {
        gzj((tk*)self).BeginInvoke(priority, (global::System.Delegate)gzm((tl*)((byte*)self + 4)), new DispatcherInfo(f));
    }

    /// <summary>
    /// Pins a managed reference in a native-sized slot by storing a GCHandle as a raw pointer.
    /// Every Alloc must be matched by exactly one free call such as gzi, or the object is kept
    /// alive forever.
    /// </summary>
    internal static unsafe tk* gzh(tk* self, System.Windows.Threading.Dispatcher t)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(t);
        *(void**)self = value.ToPointer();
        return self;
    }

    /// <summary>
    /// Frees the handle and nulls the slot. A second call would try to convert a null pointer back
    /// into a GCHandle, so it must run only once per allocation.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void gzi(tk* self)
    {
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)(IntPtr)value;
        gch.Free();
        *(void**)self = null;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Windows.Threading.Dispatcher gzj(tk* self)
    {
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)(IntPtr)value;
        return (System.Windows.Threading.Dispatcher)gch.Target;
    }

    /// <summary>
    /// The same handle pattern as gzh, here holding the delegate that gzf and gzg pass to the
    /// dispatcher.
    /// </summary>
    internal static unsafe tl* gzk(tl* self, global::System.Delegate t)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(t);
        *(void**)self = value.ToPointer();
        return self;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void gzl(tl* self)
    {
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)(IntPtr)value;
        gch.Free();
        *(void**)self = null;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe global::System.Delegate gzm(tl* self)
    {
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)(IntPtr)value;
        return (global::System.Delegate)gch.Target;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.tr1.tj* gzn(std.tr1.tj* self, std.tr1.tj* _Right)
    {
        gzr((std.tr1.tn*)self, (std.tr1.tn*)_Right);
        return self;
    }

    /// <summary>
    /// True when the pointer stored in the fifth int slot points back at the object itself.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool gzt(std.tr1.tn* self) => ((int*)self)[4] == (int)self;

    internal static unsafe void gzu(std.tr1.tn* self, std.tr1.to* _Ptr) { ((int*)self)[4] = (int)_Ptr; }

    /// <summary>
    /// The TextBlock handle of a Link is kept 20 bytes into the object.
    /// </summary>
    internal static unsafe TextBlock gzx(Link* self) => hbb((ud*)((byte*)self + 20));

    /// <summary>
    /// Click handler for a Link. Any exception thrown while acting on the click is reported
    /// centrally so that it does not bubble out of the WPF routed event.
    /// </summary>
    internal static unsafe void gzz(Link* self, object sender, RoutedEventArgs e)
    {
        try
        {
            hat(((int*)self)[2]);
        }
        catch (Exception exception)
        {
            handle_unhandled_exception(exception);
        }
    }

    /// <summary>
    /// Same action as the click handler, but without the exception guard, so callers must handle
    /// failures themselves.
    /// </summary>
    internal static unsafe void hac(boost.signals2.cw* self) => hat(((int*)self)[2]);

    internal static unsafe msclr.tz* hae(msclr.tz* self, Hyperlink _ptr)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(_ptr);
        *(void**)self = value.ToPointer();
        return self;
    }

    internal static unsafe Hyperlink haf(msclr.tz* self) => hax((uc*)self);

    internal static unsafe Hyperlink hag(msclr.tz* self) => hax((uc*)self);

    internal static unsafe msclr.ua* hai(msclr.ua* self, TextBlock _ptr)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(_ptr);
        *(void**)self = value.ToPointer();
        return self;
    }

    internal static unsafe TextBlock haj(msclr.ua* self) => hbb((ud*)self);

    internal static unsafe ub* hal(ub* self, RoutedEventHandler t)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(t);
        *(void**)self = value.ToPointer();
        return self;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void ham(ub* self)
    {
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)(IntPtr)value;
        gch.Free();
        *(void**)self = null;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe RoutedEventHandler han(ub* self)
    {
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)(IntPtr)value;
        return (RoutedEventHandler)gch.Target;
    }

    internal static unsafe void has(boost.signals2.cw* self) => hbg(((int*)self)[2]);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool hau(msclr.tz* self) => hax((uc*)self) != null;

    internal static unsafe uc* hav(uc* self, Hyperlink t)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(t);
        *(void**)self = value.ToPointer();
        return self;
    }

    /// <summary>
    /// Handle release for the Hyperlink slot; the same single-free rule as gzi applies.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void haw(uc* self)
    {
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)(IntPtr)value;
        gch.Free();
        *(void**)self = null;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Hyperlink hax(uc* self)
    {
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)(IntPtr)value;
        return (Hyperlink)gch.Target;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool hay(msclr.ua* self) => hbb((ud*)self) != null;

    internal static unsafe ud* haz(ud* self, TextBlock t)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(t);
        *(void**)self = value.ToPointer();
        return self;
    }

    /// <summary>
    /// Handle release for the TextBlock slot; the same single-free rule as gzi applies.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void hba(ud* self)
    {
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)(IntPtr)value;
        gch.Free();
        *(void**)self = null;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe TextBlock hbb(ud* self)
    {
        IntPtr value = new global::System.IntPtr(*(void**)self);
        GCHandle gch = (GCHandle)(IntPtr)value;
        return (TextBlock)gch.Target;
    }

    /// <summary>
    /// Zeroes both words, leaving the object in its empty state.
    /// </summary>
    internal static unsafe boost.du* eoe(boost.du* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe boost.signals2.detail.dj.slot_invoker* hbi(boost.signals2.detail.dj.slot_invoker* self) => self;

    /// <summary>
    /// The first byte is the engaged flag (1 = holds a value, 0 = empty), and the payload starts at
    /// byte 1, as hew shows. Clearing the flag is enough to reset it.
    /// </summary>
    internal static unsafe void hbk(boost.ug* self) { if (*(byte*)self != 0) { *(sbyte*)self = 0; } }

    internal static unsafe boost.signals2.ty* hbl(boost.signals2.detail.dj.invocation_state* self) => (boost.signals2.ty*)((int*)self)[2];

    /// <summary>
    /// Records the cache, the signal and the connection list in this fixed order at offsets 0, 4
    /// and 8. Readers depend on these offsets.
    /// </summary>
    internal static unsafe boost.signals2.detail.dj.invocation_janitor* hbm(boost.signals2.detail.dj.invocation_janitor* self, boost.signals2.detail.ue* cache, boost.signals2.detail.dj* sig, boost.signals2.detail.dz* connection_bodies)
    {
        *(int*)self = (int)cache;
        *(int*)((byte*)self + 4) = (int)sig;
        *(int*)((byte*)self + 8) = (int)connection_bodies;
        return self;
    }

    internal static unsafe void hbp(boost.signals2.detail.uf.members_type* self) { }

    /// <summary>
    /// Tears down the slot buffer. Elements are destroyed only when the count is non-zero, and the
    /// storage is deleted only when the capacity exceeds 10, because up to 10 elements live inline
    /// in the object itself.
    /// </summary>
    internal static unsafe void hbq(boost.signals2.detail.uf* self, boost.lm* x)
    {
        uint size = ((uint*)self)[32];
        if (size != 0) hcb(self, size, x);

        if (((uint*)self)[30] > 10)
            delete(((void**)self)[31]);
    }

    /// <summary>
    /// Initial state: capacity 10, the data pointer aimed at the object's own inline area, and size
    /// 0. No heap allocation happens until more than 10 elements are needed.
    /// </summary>
    internal static unsafe boost.signals2.detail.uf* hbr(boost.signals2.detail.uf* self)
    {
        ((int*)self)[30] = 10;
        ((int*)self)[31] = (int)self;
        ((int*)self)[32] = 0;
        return self;
    }

    internal static unsafe void hbs(boost.uh* self) { }

    internal static unsafe boost.signals2.detail.cb* hbv(boost.signals2.detail.cb* self, std.ez* group_compare) => self;

    internal static unsafe boost.ug* hbw(boost.ug* self) { *(sbyte*)self = 0; return self; }

    internal static unsafe void hbx(boost.optional_detail.ui* self) { if (*(byte*)self != 0) { *(sbyte*)self = 0; } }

    internal static unsafe boost.signals2.ty* hby(boost.eu* self) => (boost.signals2.ty*)*(int*)self;

    /// <summary>
    /// Mirrors the rule in hbq: buffers of capacity 10 or less are inline and must never be passed
    /// to delete.
    /// </summary>
    internal static unsafe void hca(boost.signals2.detail.uf* self, boost.bh* @where, uint capacity_arg) { if (capacity_arg > 10) delete(@where); }

    internal static unsafe boost.signals2.detail.uf.members_type* hcd(boost.signals2.detail.uf.members_type* self, uint capacity)
    {
        ((int*)self)[30] = (int)capacity;
        return self;
    }

    internal static unsafe void* hce(boost.signals2.detail.uf.members_type* self) => self;

    internal static unsafe boost.optional_detail.ui* hcf(boost.optional_detail.ui* self) { *(sbyte*)self = 0; return self; }

    internal static unsafe void hcg(boost.optional_detail.ui* self) { if (*(byte*)self != 0) { *(sbyte*)self = 0; } }

    internal static unsafe std.uj* hch(boost.signals2.detail.uf* self) => (std.uj*)self;

    internal static unsafe boost.uh* hcj(boost.uh* self) => self;

    internal static unsafe void* hck(boost.uh* self) => self;

    internal static unsafe std.fa* esv(std.fa* self) => self;

    internal static unsafe std.ff* etm(std.ff* self) => self;

    internal static unsafe boost.signals2.detail.cb* hbv(boost.signals2.detail.cb* self) => self;

    internal static unsafe void hcl(boost.optional_detail.ui* self, boost.mpl.bb tag) { *(sbyte*)self = 0; }

    internal static unsafe void* hcm(boost.detail.aligned_storage.ul* self) => self;

    internal static unsafe boost.signals2.detail.void_type* hcn(boost.optional_detail.ui* self) => (boost.signals2.detail.void_type*)((byte*)self + 1);

    internal static unsafe boost.signals2.detail.void_type* hco(boost.optional_detail.ui* self) => (boost.signals2.detail.void_type*)((byte*)self + 1);

    internal static unsafe boost.signals2.detail.void_type* hcp(boost.optional_detail.ui* self, boost.signals2.detail.void_type* p, boost.mpl.bb tag) => p;

    internal static unsafe void* hcq(boost.optional_detail.um* self) => self;

    /// <summary>
    /// Hands the whole range of slot iterators to the combiner, which decides how the slots are
    /// called.
    /// </summary>
    internal static unsafe void hct(boost.signals2.detail.un* self, boost.signals2.ty* combiner, boost.signals2.detail.ts first, boost.signals2.detail.ts last) { hdp(combiner, first, last); }

    internal static unsafe std.tt* hcv(std.tt* self, boost.signals2.detail.uf* _Cont)
    {
        *(int*)self = (int)_Cont;
        return self;
    }

    internal static unsafe std.tt* hcx(std.tt* self, boost.signals2.detail.uf* _Cont)
    {
        *(int*)self = (int)_Cont;
        return self;
    }

    internal static unsafe std.tt* hcy(std.tt* self, boost.bh* _Val) { hdb(*(int*)self, _Val); return self; }

    internal static unsafe std.tt* hcz(std.tt* self) => self;

    /// <summary>
    /// Picks the storage for a requested capacity. For example, 8 uses the inline area, while 11
    /// allocates from the heap.
    /// </summary>
    internal static unsafe boost.bh* hdi(boost.signals2.detail.uf* self, uint capacity_arg) => (capacity_arg <= 10) ? (boost.bh*)self : hhi(capacity_arg, 0);

    internal static unsafe boost.bh* hdj(boost.signals2.detail.uf* self) => (boost.bh*)((int*)self)[31];

    /// <summary>
    /// The end pointer is the data pointer plus size × 12 bytes per element. For example, size 3
    /// gives an address 36 bytes past the start.
    /// </summary>
    internal static unsafe boost.bh* hdk(boost.signals2.detail.uf* self) => (boost.bh*)(((int*)self)[32] * 12 + ((int*)self)[31]);

    internal static unsafe boost.detail.sp_any_pointer* hdn(boost.detail.sp_any_pointer* self, boost.df* b) => self;

    internal static unsafe boost.detail.sp_any_pointer* hdo(boost.detail.sp_any_pointer* self, boost.signals2.detail.dj* b) => self;

    internal static unsafe boost.detail.sp_any_pointer* hdr(boost.detail.sp_any_pointer* self, boost.eu* b) => self;

    internal static unsafe boost.detail.sp_any_pointer* hds(boost.detail.sp_any_pointer* self, boost.signals2.ty* b) => self;

    /// <summary>
    /// Multiplies the capacity by 4. For example, 10 gives 40.
    /// </summary>
    internal static uint hdt(uint capacity) => capacity << 2;

    internal static unsafe void hdv(boost.bh* begin, boost.bh* end, boost.bh* @where) { std._Nonscalar_ptr_iterator_tag categ = new std._Nonscalar_ptr_iterator_tag(); hfx(begin, end, @where, categ); }

    internal static unsafe boost.signals2.detail.void_type* hdx(boost.up* self) => het((boost.signals2.detail.ts*)self);

    internal static unsafe void* hed(boost.detail.uq* self, type_info* b) => (void*)0;

    internal static unsafe void hef(boost.detail.ur* self) { delete((void*)((int*)self)[3]); }

    internal static unsafe void* heg(boost.detail.ur* self, type_info* b) => (void*)0;

    internal static unsafe boost.signals2.detail.ts* hel(boost.up* self) => (boost.signals2.detail.ts*)self;

    internal static unsafe boost.signals2.detail.ts* mkn(boost.up* self) => (boost.signals2.detail.ts*)self;

    /// <summary>
    /// Two iterators differ exactly when their first words (their current positions) differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool hen(boost.up* lhs, boost.up* rhs) => *((int*)lhs) != *((int*)rhs);

    internal static unsafe void heo(boost.signals2.ty* x) { delete(x); }

    internal static unsafe void hdv(boost.bh* begin, boost.bh* end, boost.bh* @where, std.random_access_iterator_tag tag) { std._Nonscalar_ptr_iterator_tag categ = new std._Nonscalar_ptr_iterator_tag(); hfx(begin, end, @where, categ); }

    internal static unsafe boost.signals2.detail.void_type* hep(boost.signals2.detail.ts* f) => het(f);

    /// <summary>
    /// Invokes the slot through the connection body, which is reached 40 bytes past the body's
    /// stored pointer. The result buffer is returned unchanged because the return type is void.
    /// </summary>
    internal static unsafe boost.signals2.detail.void_type* hev(boost.signals2.detail.dj.slot_invoker* self, boost.signals2.detail.void_type* b, boost.dv* connectionBody) { hfj(*(int*)connectionBody + 40); return b; }

    internal static unsafe boost.signals2.detail.void_type* hew(boost.ug* self) => (boost.signals2.detail.void_type*)((byte*)self + 1);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool hex(boost.ug* self) => *(byte*)self == 0;

    internal static unsafe void hey(boost.optional_detail.ui* self) { if (*(byte*)self != 0) { *(sbyte*)self = 0; } }

    /// <summary>
    /// Sets the engaged flag only if it is clear. The void payload needs no storage, so no value is
    /// copied.
    /// </summary>
    internal static unsafe void hey(boost.optional_detail.ui* self, boost.signals2.detail.void_type* val) { if (*(byte*)self == 0) { *(sbyte*)self = 1; } }

    internal static unsafe boost.signals2.detail.void_type* hez(boost.signals2.detail.dj.slot_invoker* self, boost.signals2.detail.void_type* b, boost.dv* connectionBody, boost.signals2.detail.void_type* unused) { hfj(*(int*)connectionBody + 40); return b; }

    internal static unsafe void hfa(boost.optional_detail.ui* self, boost.signals2.detail.void_type* val) { if (*(byte*)self == 0) { *(sbyte*)self = 1; } }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool hfb(boost.optional_detail.ui* self) => *(byte*)self != 0;

    internal static unsafe boost.signals2.detail.void_type* hfc(boost.optional_detail.ui* self) => (boost.signals2.detail.void_type*)((byte*)self + 1);

    internal static unsafe void hfd(boost.optional_detail.ui* self, boost.signals2.detail.void_type* val) { *(sbyte*)self = 1; }

    internal static unsafe void hfe(boost.optional_detail.ui* self, boost.signals2.detail.void_type* val, boost.mpl.bb tag) { }

    internal static unsafe boost.signals2.detail.void_type* hff(boost.optional_detail.ui* self, boost.signals2.detail.void_type* p, boost.mpl.bb tag) => p;

    internal static unsafe boost.cq* hfg(boost.signals2.cp* self) => (boost.cq*)((byte*)self + 24);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool hfh(boost.signals2.detail.ts* f1, boost.signals2.detail.ts* f2, boost.mpl.bf tag) => *((int*)f1) == *((int*)f2);

    internal static unsafe void hfi(boost.bh* begin, boost.bh* end, boost.bh* @where, boost.lm* tag) { std._Nonscalar_ptr_iterator_tag categ = new std._Nonscalar_ptr_iterator_tag(); hfx(begin, end, @where, categ); }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool hfk(boost.signals2.detail.ts* self, boost.signals2.detail.ts* other) => *((int*)self) == *((int*)other);

    internal static unsafe boost.bh* hfl(boost.bh* _First, boost.bh* _Last, boost.bh* _Dest) { std._Nonscalar_ptr_iterator_tag categ = new std._Nonscalar_ptr_iterator_tag(); return hfx(_First, _Last, _Dest, categ); }

    internal static unsafe boost.bh* hfw(boost.bh* _Src) => _Src;

    internal static unsafe boost.bh* hfx(boost.bh* _First, boost.bh* _Last, boost.bh* _Dest) { std._Nonscalar_ptr_iterator_tag categ = new std._Nonscalar_ptr_iterator_tag(); return hfx(_First, _Last, _Dest, categ); }

    internal static unsafe boost.bh** hfy(boost.bh** _Dest, boost.bh* _Src)
    {
        *(int*)_Dest = (int)_Src;
        return _Dest;
    }

    internal static unsafe boost.bh* hgc(boost.bh* _Arg) => _Arg;

    internal static unsafe void hgh(boost.bh.convert_copy_into* self) { }

    internal static unsafe boost.bh.convert_copy_into* hgi(boost.bh.convert_copy_into* self, void* storage)
    {
        ((int*)self)[0] = (int)storage;
        return self;
    }

    /// <summary>
    /// Dispatches on the logical alternative index. Only 0 and 1 are handled, and any other index
    /// falls through and returns 0.
    /// </summary>
    internal static unsafe int hgl(int internal_which, int logical_which, boost.bh.convert_copy_into* visitor, void* storage, boost.mpl.bb tag, boost.bh.has_fallback_type_ no_backup_flag, boost.mpl.kb* types, boost.detail.variant.le* step)
    {
        switch (logical_which)
        {
        case 0:
            return hgm(internal_which, visitor, storage, null, no_backup_flag, 1);
        case 1:
            return hgn(internal_which, visitor, storage, null, no_backup_flag, 1);
        }
        return 0;
    }

    /// <summary>
    /// A negative internal index means the value sits in backup holder storage, so it is visited
    /// through that holder type instead of directly.
    /// </summary>
    internal static unsafe int hgm(int internal_which, boost.bh.convert_copy_into* visitor, void* storage, boost.cx* t, boost.bh.has_fallback_type_ backup_flag, int depth) => (internal_which >= 0) ? hgs(visitor, (global::boost.cx*)storage, 1) : hgs(visitor, (global::boost.detail.variant.lb*)storage, 1);

    internal static unsafe int hgo(int internal_which, boost.bh.convert_copy_into* visitor, void* storage, boost.detail.variant.apply_visitor_unrolled* step, boost.bh.has_fallback_type_ no_backup_flag, int depth) { return 0; }

    internal static unsafe int hgp(int internal_which, int logical_which, boost.bh.convert_copy_into* visitor, void* storage, boost.mpl.bf tag, boost.bh.has_fallback_type_ no_backup_flag, boost.mpl.jz* types, boost.detail.variant.ka* step) { return 0; }

    internal static unsafe int hgq(int internal_which, boost.bh.convert_copy_into* visitor, void* storage, boost.cx* t, boost.mpl.bb tag) => (internal_which >= 0) ? hgs(visitor, (global::boost.cx*)storage, 1) : hgs(visitor, (global::boost.detail.variant.lb*)storage, 1);

    internal static unsafe boost.signals2.detail.foreign_void_shared_ptr* hgx(boost.detail.variant.ld* self) => (boost.signals2.detail.foreign_void_shared_ptr*)*(int*)self;

    /// <summary>
    /// The backup holder stores a pointer to the real value in its first word.
    /// </summary>
    internal static unsafe boost.cx* hgy(boost.detail.variant.lb* self) => (boost.cx*)*(int*)self;

    internal static int hgz() => 0;

    internal static unsafe boost.uw* hha(boost.uw* self) => self;

    internal static unsafe void hhb(boost.uw* self) { }

    internal static unsafe std._Nonscalar_ptr_iterator_tag hhd(boost.bh* first, boost.bh* last) { std._Nonscalar_ptr_iterator_tag category = new std._Nonscalar_ptr_iterator_tag(); return category; }

    internal static unsafe void hhe(boost.bad_function_call* self) => mdm((std.exception*)self);

    /// <summary>
    /// The guard starts with its flag at 0. hhk sets the flag to 1.
    /// </summary>
    internal static unsafe boost.multi_index.detail.scope_guard_impl_base* hhg(boost.multi_index.detail.scope_guard_impl_base* self) { *(sbyte*)self = 0; return self; }

    internal static unsafe void hhh(boost.multi_index.detail.scope_guard_impl_base* self) { }

    internal static unsafe boost.bh* hhj(std.uj* self, uint _Count) => hhi(_Count, 0);

    internal static unsafe void hhk(boost.multi_index.detail.scope_guard_impl_base* self) { *(sbyte*)self = 1; }

    internal static unsafe boost.cx* mjp(void* storage) => (global::boost.cx*)storage;

    internal static unsafe boost.cx* mkp(boost.detail.variant.lb* self) => (boost.cx*)*(int*)self;

    internal static unsafe boost.detail.variant.lb* mjq(void* storage) => (global::boost.detail.variant.lb*)storage;

    internal static unsafe boost.signals2.detail.foreign_void_shared_ptr* mjr(void* storage) => (global::boost.signals2.detail.foreign_void_shared_ptr*)storage;

    internal static unsafe boost.signals2.detail.foreign_void_shared_ptr* mko(boost.detail.variant.ld* self) => (boost.signals2.detail.foreign_void_shared_ptr*)*(int*)self;

    internal static unsafe boost.detail.variant.ld* mjs(void* storage) => (global::boost.detail.variant.ld*)storage;

    internal static unsafe void hhr(int internal_which, boost.detail.variant.copy_into* visitor, void* storage, boost.detail.variant.apply_visitor_unrolled* step, boost.bh.has_fallback_type_ no_backup_flag, int depth) { fwk(); }

    internal static unsafe void hhs(int internal_which, int logical_which, boost.detail.variant.copy_into* visitor, void* storage, boost.mpl.bf tag, boost.bh.has_fallback_type_ no_backup_flag, boost.mpl.jz* types, boost.detail.variant.ka* step) { fwk(); }

    internal static unsafe void hhy(std.uj* self, boost.bh* _Ptr, uint count) { delete(_Ptr); }

    internal static unsafe std.uj* hib(std.uj* self) => self;

    /// <summary>
    /// A zero count pointer means no object is shared.
    /// </summary>
    internal static unsafe boost.detail.shared_count* fpi(boost.detail.shared_count* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Clears the byte at offset 4 of the connection body.
    /// </summary>
    internal static unsafe void hic(boost.signals2.detail.connection_body_base* self) { ((sbyte*)self)[4] = 0; }

    /// <summary>
    /// The window handle of MainWindow sits 48 bytes into the object.
    /// </summary>
    internal static unsafe System.Windows.Window hii(MainWindow* self) => emj((dl*)((byte*)self + 48));

    /// <summary>
    /// Binds the view at offset 64 to the given data context, which WPF then uses for its bindings.
    /// </summary>
    internal static unsafe void hij(MainWindow* self, object data_context) { hjs((vs*)((byte*)self + 64)).DataContext = data_context; }

    /// <summary>
    /// Pushes the reporting period into the two date pickers at offsets 52 and 56. The first takes
    /// the value from kmk and the second the value from kml.
    /// </summary>
    internal static unsafe void hik(MainWindow* self, ReportPeriod* report_period)
    {
        DateTime? dateTime;
        DateTime? dateTime2;

        dateTime = kmk(report_period);
        hjn((vr*)((byte*)self + 52)).@SelectedDate = dateTime;

        dateTime2 = kml(report_period);
        hjn((vr*)((byte*)self + 56)).@SelectedDate = dateTime2;
    }
}
