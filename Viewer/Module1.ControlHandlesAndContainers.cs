internal partial class Module1
{
  /// <summary>
  /// Enables the button at offset 60 only when both date pickers (offsets 52 and 56) have a date
  /// and the start is not after the end. For example, a start of the 5th and an end of the 3rd
  /// disables it, while equal dates enable it. Any exception goes to handle_unhandled_exception and
  /// is not rethrown to the caller.
  /// </summary>
  unsafe internal static void MainWindow_OnDateSelectionChanged(MainWindow* self, object sender, System.Windows.Controls.SelectionChangedEventArgs e)
  {
    try
    {
      Module1.DatePickerHandle* startPicker = (Module1.DatePickerHandle*)((nint)self + 52);
      Module1.DatePickerHandle* endPicker = (Module1.DatePickerHandle*)((nint)self + 56);
      // Starts false, so a missing start or end date leaves the button disabled.
      bool isRangeValid = false;
      System.Nullable<System.DateTime> startDate = Module1.DatePickerHandle_Get(startPicker).SelectedDate;
      if (startDate.HasValue)
      {
        System.Nullable<System.DateTime> endDate = Module1.DatePickerHandle_Get(endPicker).SelectedDate;
        if (endDate.HasValue)
        {
          System.DateTime end = Module1.DatePickerHandle_Get(endPicker).SelectedDate.Value;
          // The comparison is inclusive, so a one-day range where start equals end counts as
          // valid.
          isRangeValid = Module1.DatePickerHandle_Get(startPicker).SelectedDate.Value <= end;
        }
      }
            // The button is set on every selection change, so it is disabled again as soon as
            // either date is cleared or the range is reversed.
            Module1.ButtonHandle_Get((Module1.ButtonHandle*)((nint)self + 60)).IsEnabled = isRangeValid;
    }
    catch (System.Exception exception)
    {
      Module1.handle_unhandled_exception(exception);
    }
  }

  /// <summary>
  /// Any exception raised by the signal's slots is caught here and passed to
  /// handle_unhandled_exception. It never leaves this click handler.
  /// </summary>
  unsafe internal static void MainWindow_OnFirstActionClick(MainWindow* self, object sender, System.Windows.RoutedEventArgs e)
  {
    try
    {
      // The first action signal's implementation is at offset 24 of the window; the second
      // action's is at offset 40.
      Module1.VoidSignal_Call(*(int*)((nint)self + 24));
    }
    catch (System.Exception exception)
    {
      Module1.handle_unhandled_exception(exception);
    }
  }

  /// <summary>
  /// Same pattern as the first action, including routing any exception to
  /// handle_unhandled_exception.
  /// </summary>
  unsafe internal static void MainWindow_OnSecondActionClick(MainWindow* self, object sender, System.Windows.RoutedEventArgs e)
  {
    try
    {
      Module1.VoidSignal_Call(*(int*)((nint)self + 40));
    }
    catch (System.Exception exception)
    {
      Module1.handle_unhandled_exception(exception);
    }
  }

  unsafe internal static void ReportPeriodSignal_Invoke(boost.signals2.ReportPeriodSignal* self, ReportPeriod* arg1)
  {
    // The report period goes to the signal's implementation, held at offset 8, whose slots are
    // called in turn.
    Module1.ReportSignal_Invoke(*(int*)((nint)self + 8), arg1);
  }

  /// <summary>
  /// Allocates a normal GCHandle, which keeps the DatePicker reachable by the garbage collector.
  /// The handle is stored as a 32-bit word at offset 0, where every DatePicker getter reads it
  /// back. The handle stays allocated until DatePickerHandle_Free is called on the same object.
  /// </summary>
  unsafe internal static msclr.DatePickerRoot* DatePickerRoot_Construct(msclr.DatePickerRoot* self, System.Windows.Controls.DatePicker _ptr)
  {
    System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(_ptr);
    *(int*)self = (int)handle;
    return self;
  }

  /// <summary>
  /// The root and the handle share their first word, so the root pointer is reinterpreted and read
  /// through the handle getter.
  /// </summary>
  unsafe internal static System.Windows.Controls.DatePicker DatePickerRoot_Arrow(msclr.DatePickerRoot* self)
  {
    return Module1.DatePickerHandle_Get((Module1.DatePickerHandle*)self);
  }

  /// <summary>
  /// Identical to DatePickerRoot_Arrow. Both resolve the stored GCHandle to its DatePicker.
  /// </summary>
  unsafe internal static System.Windows.Controls.DatePicker DatePickerRoot_Get(msclr.DatePickerRoot* self)
  {
    return Module1.DatePickerHandle_Get((Module1.DatePickerHandle*)self);
  }

  unsafe internal static msclr.ButtonRoot* ButtonRoot_Construct(msclr.ButtonRoot* self, System.Windows.Controls.Button _ptr)
  {
    System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(_ptr);
    *(int*)self = (int)handle;
    return self;
  }

  unsafe internal static System.Windows.Controls.Button ButtonRoot_Arrow(msclr.ButtonRoot* self)
  {
    return Module1.ButtonHandle_Get((Module1.ButtonHandle*)self);
  }

  unsafe internal static System.Windows.Controls.Button ButtonRoot_Get(msclr.ButtonRoot* self)
  {
    return Module1.ButtonHandle_Get((Module1.ButtonHandle*)self);
  }

  unsafe internal static msclr.TreeViewRoot* TreeViewRoot_Construct(msclr.TreeViewRoot* self, System.Windows.Controls.TreeView _ptr)
  {
    System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(_ptr);
    *(int*)self = (int)handle;
    return self;
  }

  unsafe internal static System.Windows.Controls.TreeView TreeViewRoot_Arrow(msclr.TreeViewRoot* self)
  {
    return Module1.TreeViewHandle_Get((Module1.TreeViewHandle*)self);
  }

  unsafe internal static System.Windows.Controls.TreeView TreeViewRoot_Get(msclr.TreeViewRoot* self)
  {
    return Module1.TreeViewHandle_Get((Module1.TreeViewHandle*)self);
  }

  /// <summary>
  /// Uses the same implementation word at offset 8 as ReportPeriodSignal_Invoke. Invoking
  /// afterwards reaches none of the slots removed here.
  /// </summary>
  unsafe internal static void ReportPeriodSignal_DisconnectAll(boost.signals2.ReportPeriodSignal* self)
  {
    Module1.ReportPeriodSignal_DisconnectAllSlots(*(int*)((nint)self + 8));
  }

  /// <summary>
  /// Reports whether the handle's target is non-null. It requires that the first word still holds
  /// an allocated handle, because it goes through DatePickerHandle_Get.
  /// </summary>
  unsafe internal static bool DatePickerRoot_IsSet(msclr.DatePickerRoot* self)
  {
    return Module1.DatePickerHandle_Get((Module1.DatePickerHandle*)self) != null;
  }

  /// <summary>
  /// Same handle-allocation pattern as the root constructor. Each call allocates a new GCHandle, so
  /// constructing twice over one object without freeing leaves the first handle allocated.
  /// </summary>
  unsafe internal static Module1.DatePickerHandle* DatePickerHandle_Construct(Module1.DatePickerHandle* self, System.Windows.Controls.DatePicker t)
  {
    System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
    *(int*)self = (int)handle;
    return self;
  }

  [System.Diagnostics.DebuggerStepThrough()]
  [System.Security.SecurityCritical()]
  unsafe internal static void DatePickerHandle_Free(Module1.DatePickerHandle* self)
  {
    // Rebuilds the GCHandle from the stored 32-bit word so that it can be released.
    System.IntPtr pointer = new System.IntPtr(*(int*)self);
    System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
    handle.Free();
    *(int*)self = 0;
  }

  [System.Security.SecuritySafeCritical()]
  unsafe internal static System.Windows.Controls.DatePicker DatePickerHandle_Get(Module1.DatePickerHandle* self)
  {
    System.IntPtr pointer = new System.IntPtr(*(int*)self);
    System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
    // The cast throws InvalidCastException if the handle's target is not a DatePicker, and yields
    // null if the target is null.
    return (System.Windows.Controls.DatePicker)handle.Target;
  }

  /// <summary>
  /// Pins no memory: GCHandle.Alloc with one argument makes a normal handle that only keeps the
  /// Button alive until it is freed.
  /// </summary>
  unsafe internal static Module1.ButtonHandle* ButtonHandle_Construct(Module1.ButtonHandle* self, System.Windows.Controls.Button t)
  {
    System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
    *(int*)self = (int)handle;
    return self;
  }

  /// <summary>
  /// Like DatePickerRoot_IsSet, but for the TreeView. It needs a live handle in the first word.
  /// </summary>
  unsafe internal static bool TreeViewRoot_IsSet(msclr.TreeViewRoot* self)
  {
    return Module1.TreeViewHandle_Get((Module1.TreeViewHandle*)self) != null;
  }

  unsafe internal static Module1.TreeViewHandle* TreeViewHandle_Construct(Module1.TreeViewHandle* self, System.Windows.Controls.TreeView t)
  {
    System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
    *(int*)self = (int)handle;
    return self;
  }

  [System.Diagnostics.DebuggerStepThrough()]
  [System.Security.SecurityCritical()]
  unsafe internal static void TreeViewHandle_Free(Module1.TreeViewHandle* self)
  {
    System.IntPtr pointer = new System.IntPtr(*(int*)self);
    System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
    // Releases the handle so the TreeView can be collected. The following zeroing makes the slot
    // read as released.
    handle.Free();
    *(int*)self = 0;
  }

  [System.Security.SecuritySafeCritical()]
  unsafe internal static System.Windows.Controls.TreeView TreeViewHandle_Get(Module1.TreeViewHandle* self)
  {
    System.IntPtr pointer = new System.IntPtr(*(int*)self);
    System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
    // Reads the 32-bit handle word back and casts its target to TreeView.
    return (System.Windows.Controls.TreeView)handle.Target;
  }

  /// <summary>
  /// Both words are set to zero, leaving the pair holding two null pointers.
  /// </summary>
  unsafe internal static boost.ReportPeriodInvocationStatePtr* PointerPair_Construct(boost.ReportPeriodInvocationStatePtr* self)
  {
    *(int*)self = 0;
    *(int*)((nint)self + 4) = 0;
    return self;
  }

  /// <summary>
  /// Stores the report period pointer in the first word. SlotInvoker_Call later passes it to every
  /// slot function it calls.
  /// </summary>
  unsafe internal static boost.signals2.detail.ReportPeriodSignalImpl.slot_invoker* SlotInvoker_Construct(boost.signals2.detail.ReportPeriodSignalImpl.slot_invoker* self, ReportPeriod* arg1)
  {
    *(int*)self = (int)arg1;
    return self;
  }

  /// <summary>
  /// The combiner pointer is read from offset 8 of the invocation state and returned as is.
  /// </summary>
  unsafe internal static boost.signals2.VoidResultCombiner* InvocationState_GetCombiner(boost.signals2.detail.ReportPeriodSignalImpl.invocation_state* self)
  {
    return (boost.signals2.VoidResultCombiner*)*(int*)((nint)self + 8);
  }

  /// <summary>
  /// Records the cache, the signal implementation and the connection list at offsets 0, 4 and 8, in
  /// that order.
  /// </summary>
  unsafe internal static boost.signals2.detail.ReportPeriodSignalImpl.invocation_janitor* InvocationJanitor_Construct(boost.signals2.detail.ReportPeriodSignalImpl.invocation_janitor* self, boost.signals2.detail.ReportPeriodSlotCallIteratorCache* cache, boost.signals2.detail.ReportPeriodSignalImpl* sig, boost.signals2.detail.ReportPeriodConnectionList* connection_bodies)
  {
    *(int*)self = (int)cache;
    *(int*)((nint)self + 4) = (int)sig;
    *(int*)((nint)self + 8) = (int)connection_bodies;
    return self;
  }

  /// <summary>
  /// Writes nothing and returns the same address.
  /// </summary>
  unsafe internal static std.ph* EmptyPh_Construct(std.ph* self)
  {
    return self;
  }

  unsafe internal static std.pl* EmptyPl_Construct(std.pl* self)
  {
    return self;
  }

  /// <summary>
  /// Forwards the whole slot-call iterator range [first, last) to CombineReportPeriodSlots. The
  /// invoker object itself is unused.
  /// </summary>
  unsafe internal static void Combiner_Invoke(boost.signals2.detail.CombinerInvoker* self, boost.signals2.VoidResultCombiner* combiner, boost.signals2.detail.ReportPeriodSlotCallIterator first, boost.signals2.detail.ReportPeriodSlotCallIterator last)
  {
    Module1.CombineReportPeriodSlots(combiner, first, last);
  }

  /// <summary>
  /// Returns self without reading or storing the source pointer.
  /// </summary>
  unsafe internal static boost.detail.sp_any_pointer* AnyPointer_FromSignalPtr(boost.detail.sp_any_pointer* self, boost.ni* source)
  {
    return self;
  }

  unsafe internal static boost.detail.sp_any_pointer* AnyPointer_FromSignal(boost.detail.sp_any_pointer* self, boost.signals2.detail.ReportPeriodSignalImpl* source)
  {
    return self;
  }

  /// <summary>
  /// The facade and the slot-call iterator share one address, so the facade pointer is cast and
  /// dereferenced as the iterator.
  /// </summary>
  unsafe internal static boost.signals2.detail.void_type* SlotCallIteratorFacade_Dereference(boost.ReportPeriodSlotCallIteratorFacade* self)
  {
    return Module1.ReportPeriodSlotCallIterator_Dereference((boost.signals2.detail.ReportPeriodSlotCallIterator*)self);
  }

  /// <summary>
  /// Returns null for every requested type.
  /// </summary>
  unsafe internal static void* GetDeleter(boost.detail.vv* self, type_info* type)
  {
    return null;
  }

  /// <summary>
  /// The cast does not move the pointer: the facade and the derived iterator start at the same
  /// address.
  /// </summary>
  unsafe internal static boost.signals2.detail.ReportPeriodSlotCallIterator* SlotCallIteratorFacade_Derived(boost.ReportPeriodSlotCallIteratorFacade* self)
  {
    return (boost.signals2.detail.ReportPeriodSlotCallIterator*)self;
  }

  unsafe internal static boost.signals2.detail.ReportPeriodSlotCallIterator* SlotCallIteratorFacade_DerivedConst(boost.ReportPeriodSlotCallIteratorFacade* self)
  {
    return (boost.signals2.detail.ReportPeriodSlotCallIterator*)self;
  }

  /// <summary>
  /// Two slot-call iterators compare unequal when their first words (current nodes) differ. No other
  /// field is compared.
  /// </summary>
  unsafe internal static bool SlotCallIteratorFacade_NotEqual(boost.ReportPeriodSlotCallIteratorFacade* lhs, boost.ReportPeriodSlotCallIteratorFacade* rhs)
  {
    return *(int*)lhs != *(int*)rhs;
  }

  /// <summary>
  /// Forwards to the same dereference that SlotCallIteratorFacade_Dereference uses.
  /// </summary>
  unsafe internal static boost.signals2.detail.void_type* IteratorCoreAccess_Dereference(boost.signals2.detail.ReportPeriodSlotCallIterator* f)
  {
    return Module1.ReportPeriodSlotCallIterator_Dereference(f);
  }

  unsafe internal static boost.signals2.detail.void_type* SlotInvoker_Call(boost.signals2.detail.ReportPeriodSignalImpl.slot_invoker* self, boost.signals2.detail.void_type* result, boost.ReportPeriodConnectionBodyPtr* connectionBody)
  {
    // Follows the connection body pointer (the first word of connectionBody) to the slot function
    // at offset 40 of the body. It then calls that function with the report period stored in this
    // invoker. The result pointer is returned untouched because the slots return nothing.
    Module1.ReportPeriodFunction_Call((int*)((nint)(*(int*)connectionBody) + 40), *(int*)self);
    return result;
  }

  /// <summary>
  /// The previous result is ignored. Each call behaves exactly like SlotInvoker_Call.
  /// </summary>
  unsafe internal static boost.signals2.detail.void_type* SlotInvoker_CallWithResult(boost.signals2.detail.ReportPeriodSignalImpl.slot_invoker* self, boost.signals2.detail.void_type* result, boost.ReportPeriodConnectionBodyPtr* connectionBody, boost.signals2.detail.void_type* previous)
  {
    Module1.ReportPeriodFunction_Call((int*)((nint)(*(int*)connectionBody) + 40), *(int*)self);
    return result;
  }

  unsafe internal static boost.ReportPeriodSlotFunction* SignalSlot_GetSlotFunction(boost.signals2.ReportPeriodSignalSlot* self)
  {
    // The slot function lives at offset 24 inside the slot object, and its address is returned
    // without copying it.
    return (boost.ReportPeriodSlotFunction*)((nint)self + 24);
  }

  unsafe internal static bool IteratorCoreAccess_Equal(boost.signals2.detail.ReportPeriodSlotCallIterator* f1, boost.signals2.detail.ReportPeriodSlotCallIterator* f2, boost.mpl.TrueTag tag)
  {
    // The equality test uses only the first word, which matches SlotCallIteratorFacade_NotEqual.
    // The tag argument is not read.
    return *(int*)f1 == *(int*)f2;
  }

  unsafe internal static bool SlotCallIterator_Equal(boost.signals2.detail.ReportPeriodSlotCallIterator* self, boost.signals2.detail.ReportPeriodSlotCallIterator* other)
  {
    // Same first-word comparison as IteratorCoreAccess_Equal.
    return *(int*)self == *(int*)other;
  }

  /// <summary>
  /// Converts the wide string to a managed string and hands it to Process.Start. A Win32Exception,
  /// for example when the file cannot be started, is swallowed with no feedback. Any other
  /// exception propagates to the caller.
  /// </summary>
  unsafe internal static void start_shell_command(std.WideString* command)
  {
    try
    {
      System.Diagnostics.Process.Start(Module1.MarshalWideString(command));
    }
    catch (System.ComponentModel.Win32Exception)
    {
    }
  }

  /// <summary>
  /// The button handle sits at offset 4 of the paste button object.
  /// </summary>
  unsafe internal static System.Windows.Controls.Button PasteButton_GetButton(PasteButton* self)
  {
    return Module1.ButtonHandle_Get((Module1.ButtonHandle*)((nint)self + 4));
  }

  unsafe internal static void PasteButton_OnClick(PasteButton* self, object sender, System.Windows.RoutedEventArgs e)
  {
    // Pastes into the text box whose handle is at offset 8. Unlike the window handlers, this one
    // has no try/catch, so exceptions from paste_from_clipboard propagate.
    Module1.paste_from_clipboard(Module1.TextBoxHandle_Get((Module1.TextBoxHandle*)((nint)self + 8)));
  }

  unsafe internal static void PasteButton_OnTimerTick(PasteButton* self, object sender, System.EventArgs e)
  {
    // Each timer tick re-reads the clipboard, so the button's enabled state follows clipboard
    // changes at the timer's interval.
    Module1.PasteButton_UpdateEnabled(self);
  }

  unsafe internal static void PasteButton_UpdateEnabled(PasteButton* self)
  {
    // Defaults to false, so if the clipboard query throws, the button is disabled until a later
    // tick succeeds.
    bool hasText = false;
    try
    {
      // Clipboard.ContainsText can throw, for example when another process holds the clipboard
      // open. Every such exception is ignored here.
      hasText = System.Windows.Clipboard.ContainsText();
    }
    catch (System.Exception)
    {
    }
        Module1.ButtonHandle_Get((Module1.ButtonHandle*)((nint)self + 4)).IsEnabled = hasText;
  }

  /// <summary>
  /// Same GCHandle-in-first-word layout as the other roots. TimerHandle_Get reads it back.
  /// </summary>
  unsafe internal static msclr.TimerRoot* TimerRoot_Construct(msclr.TimerRoot* self, System.Windows.Threading.DispatcherTimer _ptr)
  {
    System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(_ptr);
    *(int*)self = (int)handle;
    return self;
  }

  /// <summary>
  /// Resolves the stored handle to the DispatcherTimer, exactly as TimerHandle_Get does.
  /// </summary>
  unsafe internal static System.Windows.Threading.DispatcherTimer TimerRoot_Arrow(msclr.TimerRoot* self)
  {
    return Module1.TimerHandle_Get((Module1.TimerHandle*)self);
  }

  unsafe internal static Module1.TextBoxHandle* TextBoxHandle_Construct(Module1.TextBoxHandle* self, System.Windows.Controls.TextBox t)
  {
    System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
    *(int*)self = (int)handle;
    return self;
  }

  /// <summary>
  /// True while the stored handle has a non-null target. A handle already freed by TimerHandle_Free
  /// cannot be passed here.
  /// </summary>
  unsafe internal static bool TimerRoot_IsSet(msclr.TimerRoot* self)
  {
    return Module1.TimerHandle_Get((Module1.TimerHandle*)self) != null;
  }

  /// <summary>
  /// Allocates a normal GCHandle for the timer. It must be paired with TimerHandle_Free, or the
  /// timer stays reachable.
  /// </summary>
  unsafe internal static Module1.TimerHandle* TimerHandle_Construct(Module1.TimerHandle* self, System.Windows.Threading.DispatcherTimer t)
  {
    System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
    *(int*)self = (int)handle;
    return self;
  }

  [System.Diagnostics.DebuggerStepThrough()]
  [System.Security.SecurityCritical()]
  unsafe internal static void TimerHandle_Free(Module1.TimerHandle* self)
  {
    System.IntPtr pointer = new System.IntPtr(*(int*)self);
    System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
    // After freeing, the word is zeroed. From then on the handle must not be read through
    // TimerHandle_Get.
    handle.Free();
    *(int*)self = 0;
  }

  [System.Security.SecuritySafeCritical()]
  unsafe internal static System.Windows.Threading.DispatcherTimer TimerHandle_Get(Module1.TimerHandle* self)
  {
    System.IntPtr pointer = new System.IntPtr(*(int*)self);
    System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
    // The cast throws InvalidCastException if the handle's target is not a DispatcherTimer.
    return (System.Windows.Threading.DispatcherTimer)handle.Target;
  }

  unsafe internal static System.Windows.Window RegistrationDialog_GetWindow(RegistrationDialog* self)
  {
    // The dialog's window handle is read from offset 48 through WindowHandle_Target.
    return Module1.WindowHandle_Target((Module1.WindowHandle*)((nint)self + 48));
  }

  /// <summary>
  /// Any exception thrown while starting the order action goes to handle_unhandled_exception rather
  /// than out of the click handler.
  /// </summary>
  unsafe internal static void RegistrationDialog_OnOrderNowClick(RegistrationDialog* self, object sender, System.Windows.RoutedEventArgs e)
  {
    try
    {
      Module1.start_order_now();
    }
    catch (System.Exception exception)
    {
      Module1.handle_unhandled_exception(exception);
    }
  }

  /// <summary>
  /// Same exception routing as the order button.
  /// </summary>
  unsafe internal static void RegistrationDialog_OnEmailSupportClick(RegistrationDialog* self, object sender, System.Windows.RoutedEventArgs e)
  {
    try
    {
      Module1.start_email_support();
    }
    catch (System.Exception exception)
    {
      Module1.handle_unhandled_exception(exception);
    }
  }

  /// <summary>
  /// The string's length is the word at offset 16, so a string is empty exactly when that word is
  /// zero.
  /// </summary>
  unsafe internal static bool String_IsEmpty(std.NarrowString* self)
  {
    return *(int*)((nint)self + 16) == 0;
  }

  /// <summary>
  /// Same root pattern. TextBoxRoot_Arrow and TextBoxRoot_Get read the handle back through
  /// TextBoxHandle_Get.
  /// </summary>
  unsafe internal static msclr.TextBoxRoot* TextBoxRoot_Construct(msclr.TextBoxRoot* self, System.Windows.Controls.TextBox _ptr)
  {
    System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(_ptr);
    *(int*)self = (int)handle;
    return self;
  }

  unsafe internal static System.Windows.Controls.TextBox TextBoxRoot_Arrow(msclr.TextBoxRoot* self)
  {
    return Module1.TextBoxHandle_Get((Module1.TextBoxHandle*)self);
  }

  unsafe internal static System.Windows.Controls.TextBox TextBoxRoot_Get(msclr.TextBoxRoot* self)
  {
    return Module1.TextBoxHandle_Get((Module1.TextBoxHandle*)self);
  }

  /// <summary>
  /// The byte at offset 0 is the engaged flag, and the value's storage starts at offset 4. Writing
  /// 0 leaves the optional empty.
  /// </summary>
  unsafe internal static boost.OptionalRegInfo* OptionalRegInfo_Construct(boost.OptionalRegInfo* self)
  {
    *(sbyte*)self = 0;
    return self;
  }

  /// <summary>
  /// The flag is cleared first. It is set to 1 only after the RegInfo from rhs+4 has been copied
  /// into self+4. If the copy throws, the finally block runs the matching delete and the exception
  /// propagates, leaving self empty.
  /// </summary>
  unsafe internal static boost.OptionalRegInfo* OptionalRegInfo_CopyConstruct(boost.OptionalRegInfo* self, boost.OptionalRegInfo* rhs)
  {
    *(sbyte*)self = 0;
    if (*(byte*)rhs != 0)
    {
      void* storage = (void*)((nint)self + 4);
      Module1.RegInfo* value = (Module1.RegInfo*)storage;
      bool constructed = false;
      try
      {
        // A null storage address counts as constructed without copying anything.
        if (storage == null)
        {
          constructed = true;
        }
        else
        {
          Module1.RegInfo_CopyConstruct((Module1.RegInfo*)storage, (Module1.RegInfo*)((nint)rhs + 4));
          constructed = true;
        }
      }
      finally
      {
        if (!constructed)
        {
          Module1.delete(value, storage);
        }
      }
      *(sbyte*)self = 1;
    }
    return self;
  }

  /// <summary>
  /// Delegates to OptionalBase_Assign on the same address, because the optional and its base share
  /// the flag-plus-storage layout.
  /// </summary>
  unsafe internal static boost.OptionalRegInfo* OptionalRegInfo_Assign(boost.OptionalRegInfo* self, Module1.RegInfo* val)
  {
    Module1.OptionalBase_Assign((boost.optional_detail.OptionalRegInfoBase*)self, val);
    return self;
  }

  /// <summary>
  /// Writes only the flag byte. The storage bytes are left as they are, and nothing reads them
  /// until the flag becomes 1.
  /// </summary>
  unsafe internal static boost.optional_detail.OptionalRegInfoBase* OptionalBase_Construct(boost.optional_detail.OptionalRegInfoBase* self)
  {
    *(sbyte*)self = 0;
    return self;
  }

  /// <summary>
  /// Same logic as OptionalRegInfo_CopyConstruct: it clears the flag, copies the value only if rhs
  /// is engaged, and sets the flag only after a successful copy.
  /// </summary>
  unsafe internal static boost.optional_detail.OptionalRegInfoBase* OptionalBase_CopyConstruct(boost.optional_detail.OptionalRegInfoBase* self, boost.optional_detail.OptionalRegInfoBase* rhs)
  {
    *(sbyte*)self = 0;
    if (*(byte*)rhs != 0)
    {
      void* storage = (void*)((nint)self + 4);
      Module1.RegInfo* value = (Module1.RegInfo*)storage;
      bool constructed = false;
      try
      {
        if (storage == null)
        {
          constructed = true;
        }
        else
        {
          Module1.RegInfo_CopyConstruct((Module1.RegInfo*)storage, (Module1.RegInfo*)((nint)rhs + 4));
          constructed = true;
        }
      }
      finally
      {
        if (!constructed)
        {
          Module1.delete(value, storage);
        }
      }
      *(sbyte*)self = 1;
    }
    return self;
  }

  /// <summary>
  /// An engaged optional is updated in place by assigning its two strings. An empty one
  /// copy-constructs the value into its storage and then becomes engaged.
  /// </summary>
  unsafe internal static void OptionalBase_Assign(boost.optional_detail.OptionalRegInfoBase* self, Module1.RegInfo* val)
  {
    if (*(byte*)self != 0)
    {
      boost.optional_detail.OptionalRegInfoBase* target = (boost.optional_detail.OptionalRegInfoBase*)((nint)self + 4);
      // A RegInfo holds two narrow strings, at offsets 0 and 28. Assigning from position 0 with
      // count uint.MaxValue copies each source string in full.
      Module1.NarrowString_Assign((std.NarrowString*)target, (std.NarrowString*)val, 0U, uint.MaxValue);
      Module1.NarrowString_Assign((std.NarrowString*)((nint)target + 28), (std.NarrowString*)((nint)val + 28), 0U, uint.MaxValue);
    }
    else
    {
      // Empty case: this is the same construct-then-flag sequence as OptionalBase_ConstructValue.
      // If construction throws, the flag stays 0.
      void* storage = (void*)((nint)self + 4);
      void* memory = storage;
      Module1.RegInfo* value = (Module1.RegInfo*)storage;
      bool constructed = false;
      try
      {
        if (storage == null)
        {
          constructed = true;
        }
        else
        {
          Module1.RegInfo_CopyConstruct((Module1.RegInfo*)storage, val);
          constructed = true;
        }
      }
      finally
      {
        if (!constructed)
        {
          Module1.delete(value, memory);
        }
      }
      *(sbyte*)self = 1;
    }
  }

  /// <summary>
  /// Copy-constructs the value without checking the flag. If the optional is already engaged, the
  /// existing strings are overwritten rather than assigned or destroyed, so callers should only use
  /// this on an empty optional.
  /// </summary>
  unsafe internal static void OptionalBase_ConstructValue(boost.optional_detail.OptionalRegInfoBase* self, Module1.RegInfo* val)
  {
    void* storage = (void*)((nint)self + 4);
    Module1.RegInfo* value = (Module1.RegInfo*)storage;
    bool constructed = false;
    try
    {
      if (storage == null)
      {
        constructed = true;
      }
      else
      {
        Module1.RegInfo_CopyConstruct((Module1.RegInfo*)storage, val);
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
      {
        Module1.delete(value, storage);
      }
    }
    *(sbyte*)self = 1;
  }

  /// <summary>
  /// Assigns both strings into the stored value without checking the flag. It requires an engaged
  /// optional, because the target strings must already be constructed.
  /// </summary>
  unsafe internal static void OptionalBase_AssignValue(boost.optional_detail.OptionalRegInfoBase* self, Module1.RegInfo* val, boost.mpl.FalseTag tag)
  {
    Module1.RegInfo* target = (Module1.RegInfo*)((nint)self + 4);
    Module1.NarrowString_Assign((std.NarrowString*)target, (std.NarrowString*)val, 0U, uint.MaxValue);
    Module1.NarrowString_Assign((std.NarrowString*)((nint)target + 28), (std.NarrowString*)((nint)val + 28), 0U, uint.MaxValue);
  }

  /// <summary>
  /// Returns the storage address whatever the flag says. Callers must check the flag byte before
  /// reading through it.
  /// </summary>
  unsafe internal static Module1.RegInfo* OptionalBase_Get(boost.optional_detail.OptionalRegInfoBase* self)
  {
    return (Module1.RegInfo*)((nint)self + 4);
  }

  /// <summary>
  /// Member-wise assignment of both strings. Each assignment copies the whole source string.
  /// </summary>
  unsafe internal static Module1.RegInfo* RegInfo_Assign(Module1.RegInfo* self, Module1.RegInfo* other)
  {
    Module1.NarrowString_Assign((std.NarrowString*)self, (std.NarrowString*)other, 0U, uint.MaxValue);
    Module1.NarrowString_Assign((std.NarrowString*)((nint)self + 28), (std.NarrowString*)((nint)other + 28), 0U, uint.MaxValue);
    return self;
  }

  /// <summary>
  /// Same address as OptionalBase_Get. Nothing is checked or copied.
  /// </summary>
  unsafe internal static Module1.RegInfo* OptionalBase_GetConst(boost.optional_detail.OptionalRegInfoBase* self)
  {
    return (Module1.RegInfo*)((nint)self + 4);
  }

  /// <summary>
  /// Returns p unchanged. The tag argument is not read.
  /// </summary>
  unsafe internal static Module1.RegInfo* OptionalBase_CastPointer(boost.optional_detail.OptionalRegInfoBase* self, Module1.RegInfo* p, boost.mpl.FalseTag tag)
  {
    return p;
  }

  /// <summary>
  /// The storage starts at the object's own address.
  /// </summary>
  unsafe internal static void* AlignedStorage_Address(boost.optional_detail.eb* self)
  {
    return self;
  }

  /// <summary>
  /// Scans forward to the first NUL byte to build the range [arr, arr + length), which excludes the
  /// terminator. For example, "abc" followed by NUL gives length 3 and end at arr+3. A string that
  /// starts with NUL skips the loop and gives begin equal to end.
  /// </summary>
  unsafe internal static boost.CharRange* CharRange_FromArray(boost.CharRange* self, k.CharArray* arr)
  {
    k.CharArray* end = arr;
    if (*(sbyte*)arr != 0)
    {
      do
      {
        end = (k.CharArray*)((nint)end + 1);
      } while (*(sbyte*)end != 0);
    }
    // The length is the byte distance from the start to the terminator. The end word is then
    // rebuilt as start plus that length.
    int length = (int)((nint)end - (nint)arr);
    *(int*)self = (int)arr;
    *(int*)((nint)self + 4) = (int)(length + (nint)arr);
    return self;
  }

  /// <summary>
  /// Copies the search range's begin and end words. The comparator is not stored, so matching
  /// always uses IsEqual_Invoke's byte equality.
  /// </summary>
  unsafe internal static boost.algorithm.detail.CharFirstFinder* FirstFinder_Construct(boost.algorithm.detail.CharFirstFinder* self, boost.CharRange* Search, boost.algorithm.is_equal Comp)
  {
    *(int*)self = *(int*)Search;
    *(int*)((nint)self + 4) = *(int*)((nint)Search + 4);
    return self;
  }

  unsafe internal static std.NarrowStringIterator* String_Begin(std.NarrowStringIterator* self, std.NarrowString* r)
  {
    sbyte* data;
    // Small-string rule: the word at offset 20 is the capacity. At 16 or more, the characters are
    // on the heap and offset 0 holds their pointer. Below 16, they sit inline starting at offset
    // 0. For example, capacity 15 uses the inline buffer, and capacity 31 follows the pointer.
    if (16U <= (uint)*(int*)((nint)r + 20))
    {
      data = (sbyte*)*(int*)r;
    }
    else
    {
      data = (sbyte*)r;
    }
    *(int*)self = (int)data;
    return self;
  }

  /// <summary>
  /// End is the data start plus the length word at offset 16. For example, an inline string of
  /// length 5 ends at r+5.
  /// </summary>
  unsafe internal static std.NarrowStringIterator* String_End(std.NarrowStringIterator* self, std.NarrowString* r)
  {
    sbyte* data;
    if (16U <= (uint)*(int*)((nint)r + 20))
    {
      data = (sbyte*)*(int*)r;
    }
    else
    {
      data = (sbyte*)r;
    }
    *(int*)self = (int)(*(int*)((nint)r + 16) + (nint)data);
    return self;
  }

  /// <summary>
  /// Both ends are null, so the result is always an empty range.
  /// </summary>
  unsafe internal static sbyte* FindResult_Begin(boost.algorithm.detail.EmptyCharContainer* r)
  {
    return null;
  }

  unsafe internal static sbyte* FindResult_End(boost.algorithm.detail.EmptyCharContainer* r)
  {
    return null;
  }

  unsafe internal static sbyte* CharRange_Begin(boost.CharRange* self)
  {
    return (sbyte*)*(int*)self;
  }

  unsafe internal static sbyte* CharRange_End(boost.CharRange* self)
  {
    return (sbyte*)*(int*)((nint)self + 4);
  }

  /// <summary>
  /// Builds the range exactly as CharRange_FromArray does. The bool argument is ignored.
  /// </summary>
  unsafe internal static boost.CharRange* CharRange_FromCString(boost.CharRange* self, sbyte* r, bool tag)
  {
    sbyte* end = r;
    if (*r != 0)
    {
      do
      {
        end = (sbyte*)((nint)end + 1);
      } while (*end != 0);
    }
    int length = (int)((nint)end - (nint)r);
    *(int*)self = (int)r;
    *(int*)((nint)self + 4) = (int)(length + (nint)r);
    return self;
  }

  /// <summary>
  /// Reads the begin pointer from the first word of the range.
  /// </summary>
  unsafe internal static sbyte* Range_Begin(boost.CharRange* r)
  {
    return (sbyte*)*(int*)r;
  }

  unsafe internal static sbyte* Range_End(boost.CharRange* r)
  {
    return (sbyte*)*(int*)((nint)r + 4);
  }

  /// <summary>
  /// Stores both pointers as given. Nothing checks that Begin is at or before End.
  /// </summary>
  unsafe internal static boost.CharRange* CharRange_Construct(boost.CharRange* self, sbyte* Begin, sbyte* End)
  {
    *(int*)self = (int)Begin;
    *(int*)((nint)self + 4) = (int)End;
    return self;
  }

  /// <summary>
  /// Same capacity test as String_Begin. The only difference is the const iterator it writes.
  /// </summary>
  unsafe internal static std.NarrowStringIterator* String_BeginConst(std.NarrowStringIterator* self, std.NarrowString* c)
  {
    sbyte* data;
    if (16U <= (uint)*(int*)((nint)c + 20))
    {
      data = (sbyte*)*(int*)c;
    }
    else
    {
      data = (sbyte*)c;
    }
    *(int*)self = (int)data;
    return self;
  }

  /// <summary>
  /// Same capacity test and end calculation as String_End.
  /// </summary>
  unsafe internal static std.NarrowStringIterator* String_EndConst(std.NarrowStringIterator* self, std.NarrowString* c)
  {
    sbyte* data;
    if (16U <= (uint)*(int*)((nint)c + 20))
    {
      data = (sbyte*)*(int*)c;
    }
    else
    {
      data = (sbyte*)c;
    }
    *(int*)self = (int)(*(int*)((nint)c + 16) + (nint)data);
    return self;
  }

  /// <summary>
  /// A range is empty when its begin and end words are equal.
  /// </summary>
  unsafe internal static bool CharRange_IsEmpty(boost.CharRange* r)
  {
    return *(int*)r == *(int*)((nint)r + 4);
  }

  /// <summary>
  /// Compares the two characters by raw byte value, so the match is case-sensitive.
  /// </summary>
  unsafe internal static bool IsEqual_Invoke(boost.algorithm.is_equal* self, sbyte* Arg1, sbyte* Arg2)
  {
    return *Arg1 == *Arg2;
  }

  /// <summary>
  /// Leaves the result untouched, so the formatted output is always the empty container, whose
  /// begin and end are null.
  /// </summary>
  unsafe internal static boost.algorithm.detail.EmptyCharContainer* Formatter_Invoke(boost.algorithm.detail.EmptyCharFormatter* self, boost.algorithm.detail.EmptyCharContainer* result, boost.wy* input)
  {
    return result;
  }

  unsafe internal static sbyte* FormatResult_Begin(boost.algorithm.detail.EmptyCharContainer* c)
  {
    return null;
  }

  unsafe internal static sbyte* FormatResult_End(boost.algorithm.detail.EmptyCharContainer* c)
  {
    return null;
  }

  /// <summary>
  /// Nothing to release: the iterator owns no resources.
  /// </summary>
  unsafe internal static void DequeIterator_Destroy(std.CharDequeIterator* self)
  {
  }

  unsafe internal static void DequeConstIterator_Destroy(std.CharDequeConstIterator* self)
  {
  }

  /// <summary>
  /// Empty exactly when the first two words are equal.
  /// </summary>
  unsafe internal static bool IteratorRange_IsEmpty(boost.xf* self)
  {
    return *(int*)self == *(int*)((nint)self + 4);
  }

  unsafe internal static sbyte* FormatStore_Begin(boost.algorithm.detail.EmptyCharContainer* self)
  {
    return null;
  }

  unsafe internal static sbyte* FormatStore_End(boost.algorithm.detail.EmptyCharContainer* self)
  {
    return null;
  }

  unsafe internal static boost.algorithm.detail.EmptyCharContainer* FindFormatStore_GetResult(boost.algorithm.detail.CharFindFormatStore* self)
  {
    // The format result is kept at offset 8 of the store and returned by address.
    return (boost.algorithm.detail.EmptyCharContainer*)((nint)self + 8);
  }

  /// <summary>
  /// Deque layout used here: offset 8 is the map size, offset 12 is the offset of the front
  /// element, and offset 16 is the element count. The iterator's word 0 takes the deque's first
  /// word, word 4 is zeroed, and word 8 takes the front offset.
  /// </summary>
  unsafe internal static std.CharDequeIterator* Deque_Begin(std.CharDeque* self, std.CharDequeIterator* result)
  {
    uint offset = (uint)*(int*)((nint)self + 12);
    *(int*)((nint)result + 4) = 0;
    *(int*)result = *(int*)self;
    *(int*)((nint)result + 8) = (int)offset;
    return result;
  }

  unsafe internal static std.CharDequeIterator* Deque_End(std.CharDeque* self, std.CharDequeIterator* result)
  {
    // End offset is the front offset plus the count. For example, front offset 3 with 4 elements
    // gives 7. It is not wrapped, so it can exceed the map's slot count.
    uint offset = (uint)(*(int*)((nint)self + 16) + *(int*)((nint)self + 12));
    *(int*)((nint)result + 4) = 0;
    *(int*)result = *(int*)self;
    *(int*)((nint)result + 8) = (int)offset;
    return result;
  }

  unsafe internal static bool Deque_IsEmpty(std.CharDeque* self)
  {
    // Empty exactly when the element count at offset 16 is zero.
    return *(int*)((nint)self + 16) == 0;
  }

  unsafe internal static std.CharDequeIterator* DequeIterator_Construct(std.CharDequeIterator* self, uint _Off, std._Container_base12* _Pdeque)
  {
    *(int*)self = 0;
    *(int*)((nint)self + 4) = 0;
    // With no deque, word 0 stays zero. The offset is stored either way.
    if (_Pdeque != null)
    {
      *(int*)self = *(int*)_Pdeque;
    }
    *(int*)((nint)self + 8) = (int)_Off;
    return self;
  }

  unsafe internal static void RangeIterator_Destroy(boost.range_detail.xj*** self)
  {
  }

  /// <summary>
  /// Removes the last element by decrementing the count. The character needs no destruction. An
  /// empty deque is left unchanged.
  /// </summary>
  unsafe internal static void Deque_PopBack(std.CharDeque* self)
  {
    uint count = (uint)*(int*)((nint)self + 16);
    if (count != 0U)
    {
      uint remaining = count - 1U;
      *(int*)((nint)self + 16) = (int)remaining;
      // When the deque becomes empty, the front offset resets to 0, so the next element starts at
      // the beginning of the map.
      if (remaining == 0U)
      {
        *(int*)((nint)self + 12) = 0;
      }
    }
  }

  /// <summary>
  /// Frees the block with delete. The count argument is not used.
  /// </summary>
  unsafe internal static void CharPointerAllocator_Deallocate(std.CharPointerAllocator* self, sbyte** _Ptr, uint count)
  {
    Module1.delete(_Ptr);
  }

  unsafe internal static std.CharDequeConstIterator* DequeConstIterator_Construct(std.CharDequeConstIterator* self, uint _Off, std._Container_base12* _Pdeque)
  {
    *(int*)self = 0;
    *(int*)((nint)self + 4) = 0;
    if (_Pdeque != null)
    {
      *(int*)self = *(int*)_Pdeque;
    }
    *(int*)((nint)self + 8) = (int)_Off;
    return self;
  }

  unsafe internal static void ProxyAllocator_Deallocate(std.ContainerProxyAllocator* self, std._Container_proxy* _Ptr, uint count)
  {
    Module1.delete(_Ptr);
  }

  /// <summary>
  /// Allocation is forwarded to AllocateContainerProxies with a null hint.
  /// </summary>
  unsafe internal static std._Container_proxy* ProxyAllocator_Allocate(std.ContainerProxyAllocator* self, uint _Count)
  {
    return Module1.AllocateContainerProxies(_Count, null);
  }

  unsafe internal static void DequeConstIterator_Adopt(std.CharDequeConstIterator* self, std.CharDeque* _Pdeque)
  {
    // A null deque leaves the iterator's first word unchanged.
    if (_Pdeque != null)
    {
      *(int*)self = *(int*)_Pdeque;
    }
  }

  /// <summary>
  /// Reads the begin pointer from the first word of the range.
  /// </summary>
  unsafe internal static sbyte* CharRange_BeginOf(boost.CharRange* c)
  {
    return (sbyte*)*(int*)c;
  }

  unsafe internal static sbyte* CharRange_EndOf(boost.CharRange* c)
  {
    return (sbyte*)*(int*)((nint)c + 4);
  }

  /// <summary>
  /// Converts both mutable iterators to const iterators, erases [From, To) from Input, and returns
  /// the iterator that NarrowString_Erase wrote into self.
  /// </summary>
  unsafe internal static std.NarrowStringIterator* String_EraseRange(std.NarrowStringIterator* self, std.NarrowString* Input, std.NarrowStringIterator From, std.NarrowStringIterator To)
  {
    std.NarrowStringConstIterator first;
    std.NarrowStringConstIterator last = To;
    first = From;
    Module1.NarrowString_Erase(Input, self, first, last);
    return self;
  }

  unsafe internal static void CharPointerAllocator_Destroy(std.CharPointerAllocator* _Alval, sbyte** _Pdest)
  {
  }

  /// <summary>
  /// Stores nothing from the other allocator and returns self.
  /// </summary>
  unsafe internal static std.CharPointerAllocator* CharPointerAllocator_Construct(std.CharPointerAllocator* self, std.NarrowCharAllocator* other)
  {
    return self;
  }

  unsafe internal static std.ContainerProxyAllocator* ProxyAllocator_Construct(std.ContainerProxyAllocator* self, std.NarrowCharAllocator* other)
  {
    return self;
  }

  unsafe internal static void ProxyAllocator_Destroy(std.ContainerProxyAllocator* _Alval, std._Container_proxy* _Pdest)
  {
  }

  unsafe internal static void CharAllocator_Destroy(std.NarrowCharAllocator* _Alval, sbyte* _Pdest)
  {
  }

  unsafe internal static void CharAllocator_DestroyAt(std.NarrowCharAllocator* self, sbyte* _Ptr)
  {
  }

  /// <summary>
  /// Compares the first two words and reports equality as empty.
  /// </summary>
  unsafe internal static bool IteratorPair_IsEmpty(boost.wy* self)
  {
    return *(int*)self == *(int*)((nint)self + 4);
  }

  unsafe internal static void CharPointerAllocator_DestroyAt(std.CharPointerAllocator* self, sbyte** _Ptr)
  {
  }

  unsafe internal static void ProxyAllocator_DestroyAt(std.ContainerProxyAllocator* self, std._Container_proxy* _Ptr)
  {
  }

  /// <summary>
  /// Returns the argument unchanged.
  /// </summary>
  unsafe internal static std._Container_proxy* Proxy_Identity(std._Container_proxy* _Arg)
  {
    return _Arg;
  }

  unsafe internal static void DestroyCharPointer(sbyte** _Ptr)
  {
  }

  unsafe internal static void DestroyProxy(std._Container_proxy* _Ptr)
  {
  }

  /// <summary>
  /// Removes the front element by advancing the front offset and decrementing the count. An empty
  /// deque is left unchanged.
  /// </summary>
  unsafe internal static void Deque_PopFront(std.CharDeque* self)
  {
    uint count = (uint)*(int*)((nint)self + 16);
    if (count != 0U)
    {
      *(int*)((nint)self + 12) = *(int*)((nint)self + 12) + 1;
      uint offset = (uint)*(int*)((nint)self + 12);
      // The map holds 16 characters per block, so the slot count is map size × 16. For example,
      // with map size 8, offset 127 advances to 128 and wraps to 0.
      if ((uint)(*(int*)((nint)self + 8) * 16) <= offset)
      {
        *(int*)((nint)self + 12) = 0;
      }
      uint remaining = count - 1U;
      *(int*)((nint)self + 16) = (int)remaining;
      // Emptying the deque also resets the front offset to 0, as Deque_PopBack does.
      if (remaining == 0U)
      {
        *(int*)((nint)self + 12) = 0;
      }
    }
  }

  unsafe internal static sbyte* DequeIterator_Dereference(std.CharDequeIterator* self)
  {
    // The mutable iterator shares the const iterator's layout, so it is dereferenced through the
    // const version.
    return Module1.CharDequeConstIterator_Dereference((std.CharDequeConstIterator*)self);
  }

  unsafe internal static uint Deque_MaxSize(std.CharDeque* self)
  {
    // Always reports uint.MaxValue, whatever the deque holds.
    return uint.MaxValue;
  }

  unsafe internal static sbyte** CharPointerAllocator_Allocate(std.CharPointerAllocator* self, uint _Count)
  {
    // Map allocation is forwarded to AllocateCharDequeMap with a null hint.
    return Module1.AllocateCharDequeMap(_Count, null);
  }

  /// <summary>
  /// Returns the tag object unchanged. The iterator argument is not read.
  /// </summary>
  unsafe internal static std.random_access_iterator_tag* IteratorCategory_OfPointer(std.random_access_iterator_tag* self, sbyte** iterator)
  {
    return self;
  }

  unsafe internal static std.random_access_iterator_tag* IteratorCategory_OfDequeIterator(std.random_access_iterator_tag* self, std.CharDequeIterator* iterator)
  {
    return self;
  }

  /// <summary>
  /// Copies one character from _Src into _Pdest. A null destination skips the write. If the write
  /// throws, delete runs on the destination and the exception propagates.
  /// </summary>
  unsafe internal static void CharAllocator_Construct(std.NarrowCharAllocator* _Alval, sbyte* _Pdest, sbyte* _Src)
  {
    sbyte* target;
    void* storage = _Pdest;
    target = _Pdest;
    bool constructed = false;
    try
    {
      if (_Pdest == null)
      {
        constructed = true;
      }
      else
      {
        *_Pdest = *_Src;
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
      {
        Module1.delete(target, storage);
      }
    }
  }

  unsafe internal static sbyte** CopyCharPointers(sbyte** _First, sbyte** _Last, sbyte** _Dest, std.CharPointerAllocator* _Al)
  {
    // Byte count is the pointer count times 4, because pointers here are 4 bytes. For example, 3
    // pointers copy 12 bytes.
    uint byteCount = (uint)(int)((((nint)_Last - (nint)_First) >> 2) * 4);
    // memmove tolerates overlapping ranges and returns _Dest. Adding the byte count yields one
    // past the last copied pointer.
    return (sbyte**)((nint)Module1.memmove(_Dest, _First, byteCount) + (int)byteCount);
  }

  unsafe internal static void DestroyCharPointerRange(sbyte** _First, sbyte** _Last, std.CharPointerAllocator* _Al)
  {
  }

  /// <summary>
  /// Same one-character copy and cleanup as CharAllocator_Construct.
  /// </summary>
  unsafe internal static void CharAllocator_ConstructAt(std.NarrowCharAllocator* self, sbyte* _Ptr, sbyte* _Val)
  {
    sbyte* target;
    void* storage = _Ptr;
    target = _Ptr;
    bool constructed = false;
    try
    {
      if (_Ptr == null)
      {
        constructed = true;
      }
      else
      {
        *_Ptr = *_Val;
        constructed = true;
      }
    }
    finally
    {
      if (!constructed)
      {
        Module1.delete(target, storage);
      }
    }
  }

  unsafe internal static int DequeIterator_Difference(std.CharDequeConstIterator* self, std.CharDequeConstIterator* _Right)
  {
    uint rightOffset = (uint)*(int*)((nint)_Right + 8);
    uint leftOffset = (uint)*(int*)((nint)self + 8);
    // Both branches subtract right from left as unsigned numbers, and the cast to int turns a
    // wrapped result into a negative difference. For example, left 3 and right 7 give -4.
    return (int)(rightOffset <= leftOffset ? (leftOffset - rightOffset) : (leftOffset - rightOffset));
  }

  unsafe internal static std.CharDequeIterator* DequeIterator_Advance(std.CharDequeIterator* self, int _Off)
  {
    *(int*)((nint)self + 8) = *(int*)((nint)self + 8) + _Off;
    return self;
  }

  /// <summary>
  /// Performs no check and returns.
  /// </summary>
  unsafe internal static void DequeConstIterator_Compat(std.CharDequeConstIterator* self, std.CharDequeConstIterator* other)
  {
  }
}
