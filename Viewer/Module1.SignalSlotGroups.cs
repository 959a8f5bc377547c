internal partial class Module1 {
    /// <summary>
    /// Treats the first three words of the slot base as a vector's start, end and capacity words,
    /// with its allocator at offset 12. When start is nonzero, it detaches iterators, destroys
    /// every element in start to end through DestroyTrackedObjectsRange, then deletes the storage.
    /// All three words are zeroed in every case, so a second call finds start zero and only zeroes
    /// again.
    /// </summary>
    internal static unsafe void ReleaseSlotBuffer(boost.signals2.slot_base* a) {
        // A zero start word means no storage was ever allocated, so destruction and delete are
        // skipped and only the zeroing below runs.
        if (*(int*)a != 0) {
            // Iterators are orphaned before any element is destroyed, so none are left attached to
            // elements that are about to go away.
            ContainerBase_OrphanAll((std._Container_base0*)a);
            std._Nonscalar_ptr_iterator_tag iteratorTag = new std._Nonscalar_ptr_iterator_tag();
            // The start and end words are passed as plain integers. The allocator sits at offset
            // 12, just past the capacity word at offset 8.
            DestroyTrackedObjectsRange(*(int*)a, *(int*)((byte*)a + 4), (std.ViewerTrackedObjectAllocator*)((byte*)a + 12), iteratorTag);
            // The storage is deleted only after the elements are destroyed. Deleting it first
            // would leave DestroyTrackedObjectsRange walking freed memory.
            delete((void*)*(int*)a);
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    /// <summary>
    /// Reads the GCHandle kept in the dialog's first word and returns its Window target through
    /// GetWindowTarget. The dialog's start is viewed as a WindowHandle slot.
    /// </summary>
    internal static unsafe System.Windows.Window GetDialogWindow(AboutDialog* a) {
        return GetWindowTarget((WindowHandle*)a);
    }

    /// <summary>
    /// Marks the dialog accepted in two places: the byte at offset 60, which IsDialogAccepted
    /// reads, and the WPF Window's DialogResult. The byte is written first, so it is already set by
    /// the time the DialogResult assignment runs, even if that assignment throws.
    /// </summary>
    internal static unsafe void AcceptDialog(AboutDialog* a) {
        *(sbyte*)((byte*)a + 60) = 1;
        System.Nullable<bool> accepted = new System.Nullable<bool>(true);
        GetWindowTarget((WindowHandle*)a).DialogResult = accepted;
    }

    /// <summary>
    /// Any nonzero byte at offset 60 counts as accepted. Only AcceptDialog in this file sets it,
    /// and it always writes 1. The result is marshalled as a one-byte bool.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsDialogAccepted(AboutDialog* a) {
        return *((byte*)a + 60) != 0;
    }

    /// <summary>
    /// Runs the same orphan, destroy, delete and zero sequence as ReleaseSlotBuffer, on a vector
    /// typed as ViewerTrackedObjectVector. Start, end and capacity are words 0, 4 and 8, and the
    /// allocator is at offset 12.
    /// </summary>
    internal static unsafe void ReleaseContainerBuffer(std.ViewerTrackedObjectVector* a) {
        if (*(int*)a != 0) {
            ContainerBase_OrphanAll((std._Container_base0*)a);
            std._Nonscalar_ptr_iterator_tag iteratorTag = new std._Nonscalar_ptr_iterator_tag();
            DestroyTrackedObjectsRange(*(int*)a, *(int*)((byte*)a + 4), (std.ViewerTrackedObjectAllocator*)((byte*)a + 12), iteratorTag);
            delete((void*)*(int*)a);
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    /// <summary>
    /// Byte 0 is the engaged flag and the RegInfo lives from offset 4. The value is destroyed only
    /// while engaged, and the flag is then cleared, so any further call does nothing.
    /// </summary>
    internal static unsafe void OptionalRegInfo_Reset(boost.OptionalRegInfo* a) {
        if (*(byte*)a != 0) {
            RegInfo_Destroy((RegInfo*)((byte*)a + 4));
            *(sbyte*)a = 0;
        }
    }

    /// <summary>
    /// Returns the storage address whether or not a value is present. Callers must check
    /// IsOptionalEmpty first, because reading it while the optional is empty reads an unconstructed
    /// RegInfo.
    /// </summary>
    internal static unsafe RegInfo* GetOptionalValuePointer(boost.OptionalRegInfo* a) {
        return (RegInfo*)((byte*)a + 4);
    }

    /// <summary>
    /// This is the inverse of the engaged flag at byte 0: zero means no RegInfo is held.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsOptionalEmpty(boost.OptionalRegInfo* a) {
        return *(byte*)a == 0;
    }

    /// <summary>
    /// Allocates a normal GCHandle for the window and stores its value as a 32-bit word in the
    /// slot's first word. The window stays reachable until FreeWindowHandle frees the handle. The
    /// word is overwritten without freeing any handle it already held, so a slot in use should be
    /// freed before it is filled again.
    /// </summary>
    internal static unsafe msclr.WindowRoot* AllocateWindowHandle(msclr.WindowRoot* a, System.Windows.Window _ptr) {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(_ptr);
        *(int*)a = (int)handle.ToPointer();
        return a;
    }

    /// <summary>
    /// Reads the window through the GCHandle stored in the slot's first word, the one
    /// AllocateWindowHandle wrote.
    /// </summary>
    internal static unsafe System.Windows.Window GetWindowFromHandleSlot(msclr.WindowRoot* a) {
        return GetWindowTarget((WindowHandle*)a);
    }

    /// <summary>
    /// Performs the same lookup as GetWindowFromHandleSlot, through GetWindowTarget.
    /// </summary>
    internal static unsafe System.Windows.Window GetWindowFromHandleSlotAlt(msclr.WindowRoot* a) {
        return GetWindowTarget((WindowHandle*)a);
    }

    /// <summary>
    /// Forwards to DestroyBufferRange, which destroys each 120-byte element, deletes the storage
    /// and zeroes the three words.
    /// </summary>
    internal static unsafe void DestroyBufferList(std.CharFormatItemVector* a) {
        DestroyBufferRange(a);
    }

    internal static unsafe void ReleaseTrackedObjectsBuffer(std.ViewerTrackedObjectVector* a) {
        if (*(int*)a != 0) {
            ContainerBase_OrphanAll((std._Container_base0*)a);
            std._Nonscalar_ptr_iterator_tag iteratorTag = new std._Nonscalar_ptr_iterator_tag();
            DestroyTrackedObjectsRange(*(int*)a, *(int*)((byte*)a + 4), (std.ViewerTrackedObjectAllocator*)((byte*)a + 12), iteratorTag);
            delete((void*)*(int*)a);
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    /// <summary>
    /// The element type needs no cleanup, so this release does nothing.
    /// </summary>
    internal static unsafe void ReleaseEmptyVector(std.ViewerTrackedObjectVectorValue* a) {
    }

    /// <summary>
    /// Releases a vector whose elements need no destructor: it orphans iterators and deletes the
    /// storage but never walks the elements. The start, end and capacity words are zeroed even when
    /// start was already zero.
    /// </summary>
    internal static unsafe void ReleaseStorage(std.di* a) {
        if (*(int*)a != 0) {
            ContainerBase_OrphanAll((std._Container_base0*)a);
            delete((void*)*(int*)a);
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    /// <summary>
    /// Subtracts 2 from the stored address word, so an iterator at 0x1006 moves to 0x1004. No
    /// bounds check is made, so the caller must not step before the range's start.
    /// </summary>
    internal static unsafe std.CharRangeIterator* StepBackTwo(std.CharRangeIterator* a) {
        *(int*)a += -2;
        return a;
    }

    /// <summary>
    /// Returns the shared pointer's first word as the signal's state pointer. Nothing checks it for
    /// zero.
    /// </summary>
    internal static unsafe boost.signals2.detail.VoidSignalImpl* GetSignalState(boost.VoidSignalImplPtr* _funcobj) {
        return (boost.signals2.detail.VoidSignalImpl*)*(int*)_funcobj;
    }

    /// <summary>
    /// Same guarded reset as OptionalRegInfo_Reset.
    /// </summary>
    internal static unsafe void ResetOptionalStorage(boost.optional_detail.OptionalRegInfoBase* a) {
        if (*(byte*)a != 0) {
            RegInfo_Destroy((RegInfo*)((byte*)a + 4));
            *(sbyte*)a = 0;
        }
    }

    /// <summary>
    /// True when the engaged byte at offset 0 is nonzero, meaning a RegInfo is constructed at
    /// offset 4.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasOptionalValue(boost.optional_detail.OptionalRegInfoBase* a) {
        return *(byte*)a != 0;
    }

    /// <summary>
    /// Returns offset 4 without consulting the flag. HasOptionalValue should be checked before the
    /// RegInfo is read.
    /// </summary>
    internal static unsafe RegInfo* GetOptionalStorageValue(boost.optional_detail.OptionalRegInfoBase* a) {
        return (RegInfo*)((byte*)a + 4);
    }

    /// <summary>
    /// Resolves the handle through GetWindowTarget, so the slot must already hold an allocated
    /// handle. It returns false only when that handle's target is null.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasWindowHandle(msclr.WindowRoot* a) {
        return GetWindowTarget((WindowHandle*)a) != null;
    }

    /// <summary>
    /// Same allocation rule as AllocateWindowHandle, for a WindowHandle slot.
    /// </summary>
    internal static unsafe WindowHandle* AllocateWindowHandleAt(WindowHandle* a, System.Windows.Window t) {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(int*)a = (int)handle.ToPointer();
        return a;
    }

    /// <summary>
    /// Rebuilds the GCHandle from the slot's word, frees it and zeroes the word. Once freed, the
    /// window is no longer kept alive by this slot. Any later read through GetWindowTarget needs a
    /// new handle from AllocateWindowHandle or AllocateWindowHandleAt first.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeWindowHandle(WindowHandle* a) {
        System.IntPtr handle = new System.IntPtr(*(int*)a);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;
        gcHandle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Every window getter in this file ends here. The word is widened to an IntPtr, converted back
    /// to a GCHandle, and its Target is cast to Window. A handle whose target is not a Window makes
    /// the cast throw InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Windows.Window GetWindowTarget(WindowHandle* a) {
        System.IntPtr handle = new System.IntPtr(*(int*)a);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;
        return (System.Windows.Window)gcHandle.Target;
    }

    /// <summary>
    /// Elements lie 120 bytes apart, and each is destroyed with CharFormatItem_Destroy before the storage is deleted.
    /// With three elements the end word is start + 360. The loop stops only on exact equality, so
    /// end minus start must be a multiple of 120.
    /// </summary>
    internal static unsafe void DestroyBufferRange(std.CharFormatItemVector* a) {
        if (*(int*)a != 0) {
            // Iterators are detached before the element loop, in the same order the other release
            // methods use.
            ContainerBase_OrphanAll((std._Container_base0*)a);
            boost.io.detail.CharFormatItem* last = (boost.io.detail.CharFormatItem*)*(int*)((byte*)a + 4);
            boost.io.detail.CharFormatItem* current = (boost.io.detail.CharFormatItem*)*(int*)a;
            if (current != last) {
                do {
                    CharFormatItem_Destroy(current);
                    current = (boost.io.detail.CharFormatItem*)((byte*)current + 120);
                } while (current != last);
            }
            delete((void*)*(int*)a);
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    /// <summary>
    /// This type needs no cleanup, so the call does nothing.
    /// </summary>
    internal static unsafe void NoOpRelease(std.dm* a) {
    }

    /// <summary>
    /// Applies the same two-byte step back as StepBackTwo, for the other iterator type: an address
    /// of 0x2010 becomes 0x200E.
    /// </summary>
    internal static unsafe std.CharRangeIteratorAlt* StepBackIterator(std.CharRangeIteratorAlt* a) {
        *(int*)a += -2;
        return a;
    }

    /// <summary>
    /// The elements are unsigned integers with no destructor, so only the iterator orphaning and
    /// the delete run before the three words are zeroed.
    /// </summary>
    internal static unsafe void ReleaseUIntVectorStorage(std.UIntVector* a) {
        if (*(int*)a != 0) {
            ContainerBase_OrphanAll((std._Container_base0*)a);
            delete((void*)*(int*)a);
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    /// <summary>
    /// Masks off bit 0 of the first word with -2 (0xFFFFFFFE) before treating the rest as the
    /// vtable address. For example, 0x00401235 gives 0x00401234. Bit 0 is therefore never part of
    /// the returned pointer.
    /// </summary>
    internal static unsafe boost.detail.function.FunctionVtable* GetFunctionVtable(boost.VoidSlotFunctionBase* a) {
        return (boost.detail.function.FunctionVtable*)(*(int*)a & -2);
    }

    /// <summary>
    /// Same guarded reset as OptionalRegInfo_Reset.
    /// </summary>
    internal static unsafe void ClearOptionalStorage(boost.optional_detail.OptionalRegInfoBase* a) {
        if (*(byte*)a != 0) {
            RegInfo_Destroy((RegInfo*)((byte*)a + 4));
            *(sbyte*)a = 0;
        }
    }

    /// <summary>
    /// Returns the RegInfo storage at offset 4, with no check of the engaged byte.
    /// </summary>
    internal static unsafe RegInfo* GetOptionalStoragePointer(boost.optional_detail.OptionalRegInfoBase* a) {
        return (RegInfo*)((byte*)a + 4);
    }

    /// <summary>
    /// Returns p unchanged. The optional and the tag are not read.
    /// </summary>
    internal static unsafe RegInfo* ReturnRegistrationInfo(boost.optional_detail.OptionalRegInfoBase* a, RegInfo* p, boost.mpl.FalseTag tag) {
        return p;
    }

    /// <summary>
    /// Destroys each 120-byte CharFormatItem from _First up to _Last without orphaning iterators or
    /// freeing storage; the caller still owns the memory. Equal pointers destroy nothing. _Last
    /// must lie a whole number of 120-byte steps past _First, because the loop ends only on
    /// equality.
    /// </summary>
    internal static unsafe void DestroyRange(std.CharFormatItemVector* a, boost.io.detail.CharFormatItem* _First, boost.io.detail.CharFormatItem* _Last) {
        boost.io.detail.CharFormatItem* current = _First;
        if (_First != _Last) {
            do {
                CharFormatItem_Destroy(current);
                current = (boost.io.detail.CharFormatItem*)((byte*)current + 120);
            } while (current != _Last);
        }
    }

    /// <summary>
    /// Frees the whole block with delete. The count is not used, so every element must already be
    /// destroyed.
    /// </summary>
    internal static unsafe void DeallocateBuffer(std.CharFormatItemAllocator* a, boost.io.detail.CharFormatItem* _Ptr, uint count) {
        delete(_Ptr);
    }

    /// <summary>
    /// Stores the mutex pointer in the lock's first word before entering the critical section, so
    /// UnlockScopedMutex can leave the same section later. The call blocks until the section is
    /// acquired. Because Win32 critical sections are owned per thread, the unlock must run on the
    /// same thread.
    /// </summary>
    internal static unsafe boost.signals2.detail.UniqueLock* LockScopedMutex(boost.signals2.detail.UniqueLock* a, boost.signals2.mutex* m) {
        *(int*)a = (int)m;
        EnterCriticalSection((boost.signals2.critical_section*)m);
        return a;
    }

    /// <summary>
    /// Leaves the critical section recorded by LockScopedMutex. Calling this without a matching
    /// lock on this thread is not allowed for Win32 critical sections.
    /// </summary>
    internal static unsafe void UnlockScopedMutex(boost.signals2.detail.UniqueLock* a) {
        LeaveCriticalSection((boost.signals2.critical_section*)*(int*)a);
    }

    /// <summary>
    /// Only disengages the group optional at offset 4. Its int value needs no destruction, so the
    /// value word is left as it was and ignored from then on.
    /// </summary>
    internal static unsafe void ResetFlagValue(std.GroupKey* a) {
        boost.OptionalSlotGroup* flag = (boost.OptionalSlotGroup*)((byte*)a + 4);
        if (*(byte*)flag != 0) {
            *(sbyte*)flag = 0;
        }
    }

    /// <summary>
    /// Performs the same flag-only reset as ResetFlagValue for this key type, whose group optional
    /// is also at offset 4.
    /// </summary>
    internal static unsafe void ResetOptionalKey(std.dx* a) {
        boost.OptionalSlotGroup* flag = (boost.OptionalSlotGroup*)((byte*)a + 4);
        if (*(byte*)flag != 0) {
            *(sbyte*)flag = 0;
        }
    }

    /// <summary>
    /// Performs the same release as ReleaseUIntVectorStorage: it orphans iterators, deletes the
    /// storage if present, and always zeroes start, end and capacity.
    /// </summary>
    internal static unsafe void ReleaseUIntVectorBuffer(std.UIntVector* a) {
        if (*(int*)a != 0) {
            ContainerBase_OrphanAll((std._Container_base0*)a);
            delete((void*)*(int*)a);
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    /// <summary>
    /// Holds nothing that needs destruction, so the call does nothing.
    /// </summary>
    internal static unsafe void NoOpDestroyHolder(std.dy* a) {
    }

    /// <summary>
    /// Copies the list's first word, its head node, into b. In the standard list layout used here,
    /// the head node stands for the end position.
    /// </summary>
    internal static unsafe std.ConnectionBodyListIterator* ConnectionList_End(boost.signals2.detail.ConnectionList* a, std.ConnectionBodyListIterator* b) {
        *(int*)b = *(int*)a;
        return b;
    }

    /// <summary>
    /// Returns the pointer held in the shared pointer's first word, with no null check.
    /// </summary>
    internal static unsafe boost.signals2.detail.VoidSignalImpl.invocation_state* GetInvocationState(boost.VoidInvocationStatePtr* a) {
        return (boost.signals2.detail.VoidSignalImpl.invocation_state*)*(int*)a;
    }

    /// <summary>
    /// A zero node word marks an iterator that points at no node.
    /// </summary>
    internal static unsafe std.ConnectionBodyListIterator* ClearIteratorPointer(std.ConnectionBodyListIterator* a) {
        *(int*)a = 0;
        return a;
    }

    /// <summary>
    /// A list node holds its next link at offset 0 and its previous link at offset 4, so the
    /// element starts at offset 8. A node at 0x2000 yields 0x2008.
    /// </summary>
    internal static unsafe boost.ConnectionBodyPtr* GetIteratorNodePointer(std.ConnectionBodyListIterator* a) {
        return (boost.ConnectionBodyPtr*)(*(int*)a + 8);
    }

    /// <summary>
    /// Two iterators differ exactly when their node addresses differ. The owning list is not
    /// compared.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsIteratorNotEqual(std.ConnectionBodyListConstIterator* a, std.ConnectionBodyListConstIterator* _Right) {
        return *(int*)a != *(int*)_Right;
    }

    /// <summary>
    /// Destroys the RegInfo without checking the engaged byte, then clears it. It must only be
    /// called while a value is held, or it destroys unconstructed storage.
    /// </summary>
    internal static unsafe void ResetOptionalWithTag(boost.optional_detail.OptionalRegInfoBase* a, boost.mpl.FalseTag b) {
        RegInfo_Destroy((RegInfo*)((byte*)a + 4));
        *(sbyte*)a = 0;
    }

    /// <summary>
    /// Returns the storage address itself, with no offset applied.
    /// </summary>
    internal static unsafe void* GetRawAddress(boost.optional_detail.eb* a) {
        return a;
    }

    /// <summary>
    /// The invocation state's first word points at the connection list.
    /// </summary>
    internal static unsafe boost.signals2.detail.ConnectionList* InvocationState_GetConnectionBodies(boost.signals2.detail.VoidSignalImpl.invocation_state* a) {
        return (boost.signals2.detail.ConnectionList*)*(int*)a;
    }

    /// <summary>
    /// Returns the raw connection body held in the shared pointer's first word.
    /// </summary>
    internal static unsafe boost.signals2.detail.ConnectionBody* GetConnectionBody(boost.ConnectionBodyPtr* h) {
        return (boost.signals2.detail.ConnectionBody*)*(int*)h;
    }

    /// <summary>
    /// The group key sits at offset 96 of the connection body. It is written through CopyKeyValue,
    /// so the optional group is reconciled rather than copied byte for byte.
    /// </summary>
    internal static unsafe void SetConnectionKey(boost.signals2.detail.ConnectionBody* a, std.GroupKey* key) {
        CopyKeyValue((std.GroupKey*)((byte*)a + 96), key);
    }

    /// <summary>
    /// The connection body's critical section lives at offset 72. UnlockConnectionBody leaves the
    /// same section and must run on the same thread.
    /// </summary>
    internal static unsafe void LockConnectionBody(boost.signals2.detail.ConnectionBody* a) {
        EnterCriticalSection((boost.signals2.critical_section*)((byte*)a + 72));
    }

    internal static unsafe void UnlockConnectionBody(boost.signals2.detail.ConnectionBody* a) {
        LeaveCriticalSection((boost.signals2.critical_section*)((byte*)a + 72));
    }

    /// <summary>
    /// Sets word 0 to zero and disengages the optional at offset 4. The group value word at offset
    /// 8 is left as it was, but with the flag clear it is never read by CopyKeyValue or the
    /// comparisons.
    /// </summary>
    internal static unsafe std.GroupKey* ClearKeyValue(std.GroupKey* a) {
        *(int*)a = 0;
        boost.OptionalSlotGroup* flag = (boost.OptionalSlotGroup*)((byte*)a + 4);
        *(sbyte*)flag = 0;
        return a;
    }

    /// <summary>
    /// Disengages the optional when set. Clearing an already clear flag would have the same effect.
    /// </summary>
    internal static unsafe void ClearBoolFlag(boost.OptionalSlotGroup* a) {
        if (*(byte*)a != 0) {
            *(sbyte*)a = 0;
        }
    }

    /// <summary>
    /// The locale storage starts at offset 4, after the engaged byte. The flag is not checked.
    /// </summary>
    internal static unsafe std.locale* GetLocalePointer(boost.optional_detail.OptionalLocaleBase* a) {
        return (std.locale*)((byte*)a + 4);
    }

    /// <summary>
    /// Frees the whole block. The count is not used.
    /// </summary>
    internal static unsafe void DeallocateUnsigned(std.UIntAllocator* a, uint* _Ptr, uint count) {
        delete(_Ptr);
    }

    /// <summary>
    /// Unsigned integers need no destruction, so releasing a range does nothing.
    /// </summary>
    internal static unsafe void NoOpRangeRelease(std.UIntVector* a, uint* _First, uint* _Last) {
    }

    /// <summary>
    /// Copies the list's head node into b. Under the list's convention this is the end position, as
    /// in ConnectionList_End.
    /// </summary>
    internal static unsafe std.ConnectionBodyListIterator* CopyIteratorPointer(std.ConnectionBodyList* a, std.ConnectionBodyListIterator* b) {
        *(int*)b = *(int*)a;
        return b;
    }

    /// <summary>
    /// The tree keeps its head node pointer at offset 4 and its size at offset 8 (see GetTreeSize).
    /// Returning the head gives the end position.
    /// </summary>
    internal static unsafe std.GroupMapIterator* GetTreeHeadNode(std.GroupMapTree* a, std.GroupMapIterator* b) {
        *(int*)b = *(int*)((byte*)a + 4);
        return b;
    }

    /// <summary>
    /// Wraps the node pointer returned by GroupMapTree_UpperBound in b. When no key is greater than
    /// _Keyval, that is whatever node GroupMapTree_UpperBound returns for it, typically the head.
    /// </summary>
    internal static unsafe std.GroupMapIterator* UpperBoundNode(std.GroupMapTree* a, std.GroupMapIterator* b, std.GroupKey* _Keyval) {
        *(int*)b = (int)GroupMapTree_UpperBound(a, _Keyval);
        return b;
    }

    /// <summary>
    /// Works like UpperBoundNode, but with the node returned by GroupMapTree_LowerBound.
    /// </summary>
    internal static unsafe std.GroupMapIterator* LowerBoundNode(std.GroupMapTree* a, std.GroupMapIterator* b, std.GroupKey* _Keyval) {
        *(int*)b = (int)GroupMapTree_LowerBound(a, _Keyval);
        return b;
    }

    /// <summary>
    /// Zeroes the node word so the iterator refers to no node.
    /// </summary>
    internal static unsafe std.ConnectionBodyListConstIterator* ResetIteratorNull(std.ConnectionBodyListConstIterator* a) {
        *(int*)a = 0;
        return a;
    }

    /// <summary>
    /// Computes the same element address as GetIteratorNodePointer, node plus 8, for the const
    /// iterator.
    /// </summary>
    internal static unsafe boost.ConnectionBodyPtr* GetIteratorAddressPlus8(std.ConnectionBodyListConstIterator* a) {
        return (boost.ConnectionBodyPtr*)(*(int*)a + 8);
    }

    /// <summary>
    /// Compares node addresses only.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsIteratorEqual(std.ConnectionBodyListConstIterator* a, std.ConnectionBodyListConstIterator* _Right) {
        return *(int*)a == *(int*)_Right;
    }

    /// <summary>
    /// Returns the first word as the connection list pointer.
    /// </summary>
    internal static unsafe boost.signals2.detail.ConnectionList* ConnectionListPtr_Get(boost.ConnectionListPtr* r) {
        return (boost.signals2.detail.ConnectionList*)*(int*)r;
    }

    /// <summary>
    /// Group key layout: word 0 is the kind, byte 4 is the engaged flag of the optional group, and
    /// word 8 is the group value. Word 0 is always copied. Then there are four cases: both engaged
    /// copies the value, target engaged with source empty clears the flag, target empty with source
    /// engaged writes the value then sets the flag, and both empty changes nothing. Example: a =
    /// {2, empty}, _Right = {1, engaged, 5} gives a = {1, engaged, 5}.
    /// </summary>
    internal static unsafe std.GroupKey* CopyKeyValue(std.GroupKey* a, std.GroupKey* _Right) {
        *(int*)a = *(int*)_Right;
        boost.OptionalSlotGroup* flag = (boost.OptionalSlotGroup*)((byte*)a + 4);
        if (*(byte*)flag != 0) {
            if (*((byte*)_Right + 4) != 0) {
                *(int*)((byte*)flag + 4) = *(int*)((byte*)_Right + 8);
            } else {
                *(sbyte*)flag = 0;
            }
        } else if (*((byte*)_Right + 4) != 0) {
            // The value is written before the flag is set to 1, so the flag never claims a value
            // that has not been stored yet.
            boost.OptionalSlotGroup* _Pval = (boost.OptionalSlotGroup*)((byte*)flag + 4);
            if (_Pval != null) {
                *(int*)_Pval = *(int*)((byte*)_Right + 8);
            }
            *(sbyte*)flag = 1;
        }
        return a;
    }

    /// <summary>
    /// Gives this key type the same empty state as ClearKeyValue: kind zero, group disengaged,
    /// value word untouched.
    /// </summary>
    internal static unsafe std.dx* ClearOptionalKey(std.dx* a) {
        *(int*)a = 0;
        boost.OptionalSlotGroup* flag = (boost.OptionalSlotGroup*)((byte*)a + 4);
        *(sbyte*)flag = 0;
        return a;
    }

    /// <summary>
    /// Clears the engaged byte. The int value needs no destruction, so it is left in place.
    /// </summary>
    internal static unsafe void ResetOptionalIntBase(boost.optional_detail.OptionalIntBase* a) {
        if (*(byte*)a != 0) {
            *(sbyte*)a = 0;
        }
    }

    /// <summary>
    /// Zeroes the node word so the iterator refers to no node.
    /// </summary>
    internal static unsafe std.GroupMapIterator* ClearTreeNodePointer(std.GroupMapIterator* a) {
        *(int*)a = 0;
        return a;
    }

    /// <summary>
    /// The map value begins with its key, whose optional group sits at offset 4. Destroying the
    /// value only disengages that optional, because nothing else in it needs cleanup.
    /// </summary>
    internal static unsafe void GroupMapValue_Destroy(std.GroupMapValue* a) {
        boost.OptionalSlotGroup* flag = (boost.OptionalSlotGroup*)((byte*)a + 4);
        if (*(byte*)flag != 0) {
            *(sbyte*)flag = 0;
        }
    }

    /// <summary>
    /// Performs the same flag-only reset at offset 4 as GroupMapValue_Destroy.
    /// </summary>
    internal static unsafe void ResetLinkFlagAlt(std.em* a) {
        boost.OptionalSlotGroup* flag = (boost.OptionalSlotGroup*)((byte*)a + 4);
        if (*(byte*)flag != 0) {
            *(sbyte*)flag = 0;
        }
    }

    /// <summary>
    /// Assigning a slot base only assigns the tracked-object vector at its start, the same layout
    /// ReleaseSlotBuffer relies on.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.signals2.slot_base* AssignSlotBase(boost.signals2.slot_base* a, boost.signals2.slot_base* b) {
        TrackedObjectsVector_Assign((std.ViewerTrackedObjectVector*)a, (std.ViewerTrackedObjectVector*)b);
        return a;
    }

    /// <summary>
    /// Returns the same offset-4 locale address as GetLocalePointer.
    /// </summary>
    internal static unsafe std.locale* GetLocalePointerAlt(boost.optional_detail.OptionalLocaleBase* a) {
        return (std.locale*)((byte*)a + 4);
    }

    /// <summary>
    /// Returns p unchanged. The optional and the tag are not read.
    /// </summary>
    internal static unsafe std.locale* ReturnLocalePointer(boost.optional_detail.OptionalLocaleBase* a, std.locale* p, boost.mpl.FalseTag tag) {
        return p;
    }

    /// <summary>
    /// The target's first word is zeroed before Function_AssignToOwn copies f into it, so Function_AssignToOwn starts from a zero
    /// word rather than leftover bytes.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.VoidSlotFunction* SlotFunction_CopyConstruct(boost.VoidSlotFunction* a, boost.VoidSlotFunction* f) {
        *(int*)a = 0;
        Function_AssignToOwn((boost.VoidSlotFunctionBase*)a, (boost.VoidSlotFunctionBase*)f);
        return a;
    }

    /// <summary>
    /// Returns true only when neither key orders before the other under the CompareKeysLess
    /// ordering, that is, when the keys are equivalent. Group values at offset 8 matter only when
    /// both kinds equal 1. Examples: {1,3} and {1,3} give true, {1,3} and {1,4} give false, and
    /// {0,3} and {0,9} give true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CompareSlotKeys(boost.signals2.detail.ConnectionList* a, std.GroupKey* arg1, std.GroupKey* arg2) {
        // Only the kind words and the values at offset 8 are read. The engaged byte at offset 4 is
        // never consulted here.
        int first = *(int*)arg1;
        int second = *(int*)arg2;
        if (first != second) {
            if (first < second) {
                return false;
            }
        } else if (first == 1 && *(int*)((byte*)arg1 + 8) < *(int*)((byte*)arg2 + 8)) {
            return false;
        }
        // This repeats the check with the arguments swapped. Both directions must fail for the
        // keys to count as equal.
        if (second != first) {
            if (second < first) {
                return false;
            }
        } else if (second == 1 && *(int*)((byte*)arg2 + 8) < *(int*)((byte*)arg1 + 8)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// A list node's first word is its next link, so the node address doubles as the address of
    /// that link.
    /// </summary>
    internal static unsafe std.eo._Node** GetNodeLinkPointer(std.eo._Node* _Pnode) {
        return (std.eo._Node**)_Pnode;
    }

    /// <summary>
    /// Returns the element address at offset 8, past the next and previous links.
    /// </summary>
    internal static unsafe boost.ConnectionBodyPtr* GetNodeValuePointer(std.eo._Node* _Pnode) {
        return (boost.ConnectionBodyPtr*)((byte*)_Pnode + 8);
    }

    /// <summary>
    /// Returns the head node's own address. Its word 0 is the left link (see GetNodeLeftLink), so
    /// dereferencing it gives the head's left child.
    /// </summary>
    internal static unsafe std.GroupMapTreeNodes._Node** GetTreeLeftmostLink(std.GroupMapTree* a) {
        return (std.GroupMapTreeNodes._Node**)*(int*)((byte*)a + 4);
    }

    /// <summary>
    /// Returns the same word as GetInvocationState, with no null check.
    /// </summary>
    internal static unsafe boost.signals2.detail.VoidSignalImpl.invocation_state* GetInvocationStateAlt(boost.VoidInvocationStatePtr* a) {
        return (boost.signals2.detail.VoidSignalImpl.invocation_state*)*(int*)a;
    }

    /// <summary>
    /// Stores the node address. The list pointer is not recorded.
    /// </summary>
    internal static unsafe std.ConnectionBodyListIterator* InitIteratorPointer(std.ConnectionBodyListIterator* a, std.eo._Node* _Pnode, std.ConnectionBodyListValue* _Plist) {
        *(int*)a = (int)_Pnode;
        return a;
    }

    /// <summary>
    /// Zeroes the node word so the iterator refers to no node.
    /// </summary>
    internal static unsafe std.ConnectionBodyListIteratorBase* ClearNodeLink(std.ConnectionBodyListIteratorBase* a) {
        *(int*)a = 0;
        return a;
    }

    /// <summary>
    /// Only the flag byte is written. The int at offset 4 stays uninitialized, which is harmless
    /// because an empty optional never reads it.
    /// </summary>
    internal static unsafe boost.OptionalSlotGroup* InitEmptyOptionalInt(boost.OptionalSlotGroup* a) {
        *(sbyte*)a = 0;
        return a;
    }

    /// <summary>
    /// Uses the same four-case reconciliation as the group part of CopyKeyValue, with the flag at
    /// offset 0 and the int at offset 4. Example: a empty, rhs engaged with 7 gives a engaged with
    /// 7. a engaged with 3, rhs empty gives a empty, with the 3 left in place but ignored.
    /// </summary>
    internal static unsafe boost.OptionalSlotGroup* AssignOptionalSlotGroup(boost.OptionalSlotGroup* a, boost.OptionalSlotGroup* rhs) {
        if (*(byte*)a != 0) {
            if (*(byte*)rhs != 0) {
                *(int*)((byte*)a + 4) = *(int*)((byte*)rhs + 4);
            } else {
                *(sbyte*)a = 0;
            }
        } else if (*(byte*)rhs != 0) {
            boost.OptionalSlotGroup* assign_slot_ = (boost.OptionalSlotGroup*)((byte*)a + 4);
            if (assign_slot_ != null) {
                *(int*)assign_slot_ = *(int*)((byte*)rhs + 4);
            }
            *(sbyte*)a = 1;
        }
        return a;
    }

    /// <summary>
    /// Clears the engaged byte and leaves the int untouched, as ResetOptionalIntBase does.
    /// </summary>
    internal static unsafe void ClearOptionalIntBase(boost.optional_detail.OptionalIntBase* a) {
        if (*(byte*)a != 0) {
            *(sbyte*)a = 0;
        }
    }

    /// <summary>
    /// Stores the node pointer. The tree pointer argument is not recorded.
    /// </summary>
    internal static unsafe std.GroupMapIterator* InitTreeNodePointer(std.GroupMapIterator* a, std.GroupMapTreeNodes._Node* _Pnode, std.GroupMapTreeValue* _Plist) {
        *(int*)a = (int)_Pnode;
        return a;
    }

    /// <summary>
    /// Tree nodes hold left, parent and right links at offsets 0, 4 and 8, so the value begins at
    /// offset 12. A node at 0x3000 gives 0x300C.
    /// </summary>
    internal static unsafe std.GroupMapValue* GetNodeKeyPointer(std.GroupMapIterator* a) {
        return (std.GroupMapValue*)(*(int*)a + 12);
    }

    /// <summary>
    /// Zeroes the node word so the iterator refers to no node.
    /// </summary>
    internal static unsafe std.GroupMapConstIterator* ClearGroupMapIterator(std.GroupMapConstIterator* a) {
        *(int*)a = 0;
        return a;
    }

    /// <summary>
    /// Compares node addresses only.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsGroupMapIteratorEqual(std.GroupMapConstIterator* a, std.GroupMapConstIterator* _Right) {
        return *(int*)a == *(int*)_Right;
    }

    /// <summary>
    /// Differs exactly when the node addresses differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsGroupMapIteratorNotEqual(std.GroupMapConstIterator* a, std.GroupMapConstIterator* _Right) {
        return *(int*)a != *(int*)_Right;
    }

    /// <summary>
    /// Leaves the same all-zero start, end and capacity words that the release methods produce, so
    /// a release right after this call skips the delete. The allocator is not read.
    /// </summary>
    internal static unsafe std.ViewerTrackedObjectVectorValue* InitEmptyBuffer(std.ViewerTrackedObjectVectorValue* a, std.ViewerTrackedObjectAllocator* _Al) {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// The allocator holds no state, so assignment changes nothing.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ViewerTrackedObjectAllocator* AssignAllocator(std.ViewerTrackedObjectAllocator* a, std.ViewerTrackedObjectAllocator* b) {
        return a;
    }

    /// <summary>
    /// Returns the storage address with no offset.
    /// </summary>
    internal static unsafe void* GetOptionalAddress(boost.optional_detail.ev* a) {
        return a;
    }

    /// <summary>
    /// Same zeroing before Function_AssignToOwn as SlotFunction_CopyConstruct.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.VoidSlotFunctionBase* SlotFunctionBase_CopyConstruct(boost.VoidSlotFunctionBase* a, boost.VoidSlotFunctionBase* f) {
        *(int*)a = 0;
        Function_AssignToOwn(a, f);
        return a;
    }

    /// <summary>
    /// Reads the head node from the tree's offset 4 and returns the address of its link at offset
    /// 8. That is the same slot GetTreeNodeRightLink gives for any node.
    /// </summary>
    internal static unsafe std.GroupMapTreeNodes._Node** GetTreeHeadLinkPlus8(std.GroupMapTree* a) {
        return (std.GroupMapTreeNodes._Node**)(*(int*)((byte*)a + 4) + 8);
    }

    /// <summary>
    /// Returns the address of the head node's link at offset 4, the slot GetTreeNodeParentLink
    /// gives for any node.
    /// </summary>
    internal static unsafe std.GroupMapTreeNodes._Node** GetTreeHeadLinkPlus4(std.GroupMapTree* a) {
        return (std.GroupMapTreeNodes._Node**)(*(int*)((byte*)a + 4) + 4);
    }

    /// <summary>
    /// The node's color byte sits at offset 28, after the value region that starts at 12.
    /// </summary>
    internal static unsafe sbyte* GetNodeColorFlag(std.GroupMapTreeNodes._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 28);
    }

    /// <summary>
    /// The byte at offset 29 marks a sentinel. DestroyTree reads it to know where to stop.
    /// </summary>
    internal static unsafe sbyte* GetNodeIsNilFlag(std.GroupMapTreeNodes._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 29);
    }

    /// <summary>
    /// The key is the first member of the value, so it shares offset 12 with GetTreeNodeValue.
    /// </summary>
    internal static unsafe std.GroupKey* GetNodeKeyFromNode(std.GroupMapTreeNodes._Node* _Pnode) {
        return (std.GroupKey*)((byte*)_Pnode + 12);
    }

    /// <summary>
    /// The left link is the node's first word.
    /// </summary>
    internal static unsafe std.GroupMapTreeNodes._Node** GetNodeLeftLink(std.GroupMapTreeNodes._Node* _Pnode) {
        return (std.GroupMapTreeNodes._Node**)_Pnode;
    }

    /// <summary>
    /// The parent link is at offset 4.
    /// </summary>
    internal static unsafe std.GroupMapTreeNodes._Node** GetTreeNodeParentLink(std.GroupMapTreeNodes._Node* _Pnode) {
        return (std.GroupMapTreeNodes._Node**)((byte*)_Pnode + 4);
    }

    /// <summary>
    /// The right link is at offset 8.
    /// </summary>
    internal static unsafe std.GroupMapTreeNodes._Node** GetTreeNodeRightLink(std.GroupMapTreeNodes._Node* _Pnode) {
        return (std.GroupMapTreeNodes._Node**)((byte*)_Pnode + 8);
    }

    /// <summary>
    /// Returns the value at offset 12, the same address GetNodeKeyFromNode gives for the key.
    /// </summary>
    internal static unsafe std.GroupMapValue* GetTreeNodeValue(std.GroupMapTreeNodes._Node* _Pnode) {
        return (std.GroupMapValue*)((byte*)_Pnode + 12);
    }

    /// <summary>
    /// Orders keys first by their kind word. When kinds are equal, only kind 1 compares the group
    /// values at offset 8, and all other kinds count as equal. Examples: {0,x} is less than {1,y},
    /// {1,7} is less than {1,9}, and {2,7} and {2,9} are not less in either direction. The engaged
    /// byte is not read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CompareKeysLess(boost.signals2.detail.GroupKeyLess* a, std.GroupKey* key1, std.GroupKey* key2) {
        int first = *(int*)key1;
        int second = *(int*)key2;
        if (first != second) {
            return first < second;
        }
        if (first != 1) {
            return false;
        }
        return *(int*)((byte*)key1 + 8) < *(int*)((byte*)key2 + 8);
    }

    /// <summary>
    /// Frees the node block. The count is not used, so the node's value must be destroyed before
    /// this call.
    /// </summary>
    internal static unsafe void DeallocateNode(std.GroupMapNodeAllocator* a, std.GroupMapTreeNodes._Node* _Ptr, uint count) {
        delete(_Ptr);
    }

    /// <summary>
    /// Stores the node address. The list pointer is not recorded.
    /// </summary>
    internal static unsafe std.ConnectionBodyListConstIterator* InitIteratorNode(std.ConnectionBodyListConstIterator* a, std.eo._Node* _Pnode, std.ConnectionBodyListValue* _Plist) {
        *(int*)a = (int)_Pnode;
        return a;
    }

    /// <summary>
    /// Returns the raw body pointer in the holder's first word.
    /// </summary>
    internal static unsafe boost.signals2.detail.ConnectionBody* GetConnectionBodyPointer(boost.ConnectionBodyPtr* _slot) {
        return (boost.signals2.detail.ConnectionBody*)*(int*)_slot;
    }

    /// <summary>
    /// Returns the key at offset 96, the one SetConnectionKey writes.
    /// </summary>
    internal static unsafe std.GroupKey* GetConnectionKeyPointer(boost.signals2.detail.ConnectionBody* a) {
        return (std.GroupKey*)((byte*)a + 96);
    }

    /// <summary>
    /// Tests the slot at offset 16. When SlotBase_Expired reports it finished, the byte at offset 4 is cleared
    /// so the connection reads as no longer connected, and the same result is returned.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool DisconnectIfSlotFinished(boost.signals2.detail.ConnectionBody* a) {
        bool expired = SlotBase_Expired((boost.signals2.slot_base*)((byte*)a + 16));
        if (expired) {
            *(sbyte*)((byte*)a + 4) = 0;
        }
        return expired;
    }

    /// <summary>
    /// Only the flag is cleared. The int stays uninitialized until a value is assigned.
    /// </summary>
    internal static unsafe boost.optional_detail.OptionalIntBase* InitEmptyOptionalIntBase(boost.optional_detail.OptionalIntBase* a) {
        *(sbyte*)a = 0;
        return a;
    }

    /// <summary>
    /// Same four-case assignment as AssignOptionalSlotGroup.
    /// </summary>
    internal static unsafe void AssignOptionalIntBase(boost.optional_detail.OptionalIntBase* a, boost.optional_detail.OptionalIntBase* rhs) {
        if (*(byte*)a != 0) {
            if (*(byte*)rhs != 0) {
                *(int*)((byte*)a + 4) = *(int*)((byte*)rhs + 4);
            } else {
                *(sbyte*)a = 0;
            }
        } else if (*(byte*)rhs != 0) {
            boost.optional_detail.OptionalIntBase* assign_slot_ = (boost.optional_detail.OptionalIntBase*)((byte*)a + 4);
            if (assign_slot_ != null) {
                *(int*)assign_slot_ = *(int*)((byte*)rhs + 4);
            }
            *(sbyte*)a = 1;
        }
    }

    /// <summary>
    /// Clears the flag without checking it first. The int needs no destruction, so calling this on
    /// an empty optional is harmless.
    /// </summary>
    internal static unsafe void ResetOptionalIntBaseTagged(boost.optional_detail.OptionalIntBase* a, boost.mpl.FalseTag b) {
        *(sbyte*)a = 0;
    }

    /// <summary>
    /// Returns the node's value at offset 12.
    /// </summary>
    internal static unsafe std.GroupMapValue* GetGroupMapIteratorValue(std.GroupMapIterator* a) {
        return (std.GroupMapValue*)(*(int*)a + 12);
    }

    /// <summary>
    /// Stores the node pointer. The tree pointer is not recorded.
    /// </summary>
    internal static unsafe std.GroupMapConstIterator* InitGroupMapIterator(std.GroupMapConstIterator* a, std.GroupMapTreeNodes._Node* _Pnode, std.GroupMapTreeValue* _Plist) {
        *(int*)a = (int)_Pnode;
        return a;
    }

    /// <summary>
    /// Construction is delegated to the iterator base.
    /// </summary>
    internal static unsafe std.GroupMapConstIterator* ConstructGroupMapIterator(std.GroupMapConstIterator* a) {
        ConstructGroupMapIteratorBase((std.GroupMapIteratorBase*)a);
        return a;
    }

    /// <summary>
    /// Zeroes the node word so the iterator refers to no node.
    /// </summary>
    internal static unsafe std.GroupMapIteratorBase* ClearGroupMapIteratorBase(std.GroupMapIteratorBase* a) {
        *(int*)a = 0;
        return a;
    }

    /// <summary>
    /// Returns the node's value at offset 12.
    /// </summary>
    internal static unsafe std.GroupMapValue* GetGroupMapIteratorBaseValue(std.GroupMapIteratorBase* a) {
        return (std.GroupMapValue*)(*(int*)a + 12);
    }

    /// <summary>
    /// Returns the raw node pointer held by the iterator.
    /// </summary>
    internal static unsafe std.GroupMapTreeNodes._Node* GetGroupMapIteratorBaseNode(std.GroupMapIteratorBase* a) {
        return (std.GroupMapTreeNodes._Node*)*(int*)a;
    }

    /// <summary>
    /// The map is its tree at the same address, so destroying the map destroys the tree.
    /// </summary>
    internal static unsafe void DestroyGroupMap(std.GroupMap* a) {
        GroupMapTree_Destroy((std.GroupMapTree*)a);
    }

    /// <summary>
    /// The previous link is at offset 4, after the next link at offset 0.
    /// </summary>
    internal static unsafe std.eo._Node** GetListNodePrevLink(std.eo._Node* _Pnode) {
        return (std.eo._Node**)((byte*)_Pnode + 4);
    }

    /// <summary>
    /// Assignment is handled entirely by the tree, reached at the same address.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.GroupMap* AssignGroupMap(std.GroupMap* a, std.GroupMap* _Right) {
        GroupMapTree_Assign((std.GroupMapTree*)a, (std.GroupMapTree*)_Right);
        return a;
    }

    /// <summary>
    /// Behaves like the other GetTreeHeadNode, filling a const iterator with the head node from
    /// offset 4.
    /// </summary>
    internal static unsafe std.GroupMapConstIterator* GetTreeHeadNode(std.GroupMapTree* a, std.GroupMapConstIterator* b) {
        *(int*)b = *(int*)((byte*)a + 4);
        return b;
    }

    /// <summary>
    /// Compares the two ints with the plain less-than operator. The comparator object is not read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessInt(std.IntLess* a, int* _Left, int* _Right) {
        return *_Left < *_Right;
    }

    /// <summary>
    /// Stores the node address. The list pointer is not recorded.
    /// </summary>
    internal static unsafe std.ConnectionBodyListIteratorBase* InitNodeLink(std.ConnectionBodyListIteratorBase* a, std.eo._Node* _Pnode, std.ConnectionBodyListValue* _Plist) {
        *(int*)a = (int)_Pnode;
        return a;
    }

    /// <summary>
    /// Returns the node pointer stored in the iterator's first word.
    /// </summary>
    internal static unsafe std.eo._Node* GetConnectionListIteratorNode(std.ConnectionBodyListIteratorBase* a) {
        return (std.eo._Node*)*(int*)a;
    }

    /// <summary>
    /// Returns the int at offset 4 regardless of the flag.
    /// </summary>
    internal static unsafe int* GetOptionalIntValuePointer(boost.OptionalSlotGroup* a) {
        return (int*)((byte*)a + 4);
    }

    /// <summary>
    /// A nonzero engaged byte means the int at offset 4 holds a value.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasOptionalIntBaseValue(boost.optional_detail.OptionalIntBase* a) {
        return *(byte*)a != 0;
    }

    /// <summary>
    /// Writes the value, then sets the flag. This works the same whether the optional was empty or
    /// engaged, so callers need not clear it first.
    /// </summary>
    internal static unsafe void SetOptionalIntBaseValue(boost.optional_detail.OptionalIntBase* a, int* val) {
        int* value = (int*)((byte*)a + 4);
        if (value != null) {
            *value = *val;
        }
        *(sbyte*)a = 1;
    }

    /// <summary>
    /// Writes only the value and leaves the flag as it was. Callers must set the flag themselves if
    /// the optional was empty.
    /// </summary>
    internal static unsafe void SetOptionalIntBaseValueTagged(boost.optional_detail.OptionalIntBase* a, int* val, boost.mpl.FalseTag tag) {
        *(int*)((byte*)a + 4) = *val;
    }

    /// <summary>
    /// Returns the int at offset 4 without checking the flag.
    /// </summary>
    internal static unsafe int* GetOptionalIntBaseValuePointer(boost.optional_detail.OptionalIntBase* a) {
        return (int*)((byte*)a + 4);
    }

    /// <summary>
    /// Returns the same address as GetOptionalIntBaseValuePointer.
    /// </summary>
    internal static unsafe int* GetOptionalIntBaseValuePointerAlt(boost.optional_detail.OptionalIntBase* a) {
        return (int*)((byte*)a + 4);
    }

    /// <summary>
    /// Construction is delegated to the iterator base, as for the const iterator.
    /// </summary>
    internal static unsafe std.GroupMapIterator* ConstructGroupMapIterator(std.GroupMapIterator* a) {
        ConstructGroupMapIteratorBase((std.GroupMapIteratorBase*)a);
        return a;
    }

    /// <summary>
    /// Returns the node's value at offset 12.
    /// </summary>
    internal static unsafe std.GroupMapValue* GetGroupMapIteratorValue(std.GroupMapConstIterator* a) {
        return (std.GroupMapValue*)(*(int*)a + 12);
    }

    /// <summary>
    /// Stores the node pointer. The tree pointer is not recorded.
    /// </summary>
    internal static unsafe std.GroupMapIteratorBase* InitGroupMapIteratorBase(std.GroupMapIteratorBase* a, std.GroupMapTreeNodes._Node* _Pnode, std.GroupMapTreeValue* _Plist) {
        *(int*)a = (int)_Pnode;
        return a;
    }

    /// <summary>
    /// Returns the same node plus 12 as GetGroupMapIteratorBaseValue.
    /// </summary>
    internal static unsafe std.GroupMapValue* GetGroupMapIteratorBaseValueAlt(std.GroupMapIteratorBase* a) {
        return (std.GroupMapValue*)(*(int*)a + 12);
    }

    /// <summary>
    /// Fills a const iterator with the head node from the list's first word.
    /// </summary>
    internal static unsafe std.ConnectionBodyListConstIterator* CopyIteratorPointer(std.ConnectionBodyList* a, std.ConnectionBodyListConstIterator* b) {
        *(int*)b = *(int*)a;
        return b;
    }

    /// <summary>
    /// Returns the fixed limit 536870911 (2^29 − 1), whatever the list holds.
    /// </summary>
    internal static unsafe uint GetConnectionListMaxSize(std.ConnectionBodyList* a) {
        return 536870911u;
    }

    /// <summary>
    /// Node cleanup is delegated to ConnectionBodyList_FreeNodes. The head node is not deleted here
    /// (see DeleteConnectionListHead).
    /// </summary>
    internal static unsafe void ClearConnectionList(std.ConnectionBodyList* a) {
        ConnectionBodyList_FreeNodes(a);
    }

    /// <summary>
    /// Deletes the head node held in word 0. It must run after the other nodes are freed, since
    /// they are reached through it.
    /// </summary>
    internal static unsafe void DeleteConnectionListHead(std.ConnectionBodyListValue* a) {
        delete((void*)*(int*)a);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ConnectionBodyAllocator* AssignConnectionAllocator(std.ConnectionBodyAllocator* a, std.ConnectionBodyAllocator* b) {
        return a;
    }

    /// <summary>
    /// Frees the node block. The count is not used.
    /// </summary>
    internal static unsafe void DeallocateConnectionListNode(std.ConnectionBodyNodeAllocator* a, std.eo._Node* _Ptr, uint count) {
        delete(_Ptr);
    }

    /// <summary>
    /// Passes the count and a zero second argument to AllocateConnectionListNodeArray.
    /// </summary>
    internal static unsafe std.eo._Node* AllocateConnectionListNodes(std.ConnectionBodyNodeAllocator* a, uint _Count) {
        return AllocateConnectionListNodeArray(_Count, 0);
    }

    /// <summary>
    /// Deletes the head node at offset 4, the same word GetTreeHeadNode reads.
    /// </summary>
    internal static unsafe void DeleteGroupMapHead(std.GroupMapTreeValue* a) {
        delete((void*)*(int*)((byte*)a + 4));
    }

    /// <summary>
    /// Returns the int at offset 4 without checking the flag.
    /// </summary>
    internal static unsafe int* GetOptionalIntBaseValuePointerM(boost.optional_detail.OptionalIntBase* a) {
        return (int*)((byte*)a + 4);
    }

    /// <summary>
    /// Returns the int at offset 4 without checking the flag.
    /// </summary>
    internal static unsafe int* GetOptionalIntBaseValuePointerB(boost.optional_detail.OptionalIntBase* a) {
        return (int*)((byte*)a + 4);
    }

    /// <summary>
    /// Returns the int at offset 4 without checking the flag.
    /// </summary>
    internal static unsafe int* GetOptionalIntBaseValuePointerD(boost.optional_detail.OptionalIntBase* a) {
        return (int*)((byte*)a + 4);
    }

    /// <summary>
    /// Returns p unchanged. The optional and the tag are not read.
    /// </summary>
    internal static unsafe int* ReturnOptionalIntPointer(boost.optional_detail.OptionalIntBase* a, int* p, boost.mpl.FalseTag tag) {
        return p;
    }

    /// <summary>
    /// Returns p unchanged.
    /// </summary>
    internal static unsafe int* ReturnOptionalIntPointerAlt(boost.optional_detail.OptionalIntBase* a, int* p, boost.mpl.FalseTag tag) {
        return p;
    }

    /// <summary>
    /// Returns the storage address with no offset.
    /// </summary>
    internal static unsafe void* GetOptionalIntStorageAddress(boost.optional_detail.fe* a) {
        return a;
    }

    /// <summary>
    /// Returns a unchanged. The allocator is not read.
    /// </summary>
    internal static unsafe std.eo* InitConnectionListNodeBase(std.eo* a, std.ConnectionBodyAllocator* _Al) {
        return a;
    }

    /// <summary>
    /// Same limit as GetConnectionListMaxSize.
    /// </summary>
    internal static unsafe uint GetConnectionAllocatorMaxSize(std.ConnectionBodyAllocator* a) {
        // This is 2^29 − 1, independent of the allocator argument.
        return 536870911u;
    }

    /// <summary>
    /// Nothing is copied, so assignment changes nothing.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ff* AssignFf(std.ff* a, std.ff* b) {
        return a;
    }

    /// <summary>
    /// Returns p unchanged.
    /// </summary>
    internal static unsafe int* ReturnOptionalIntPointerTagged(boost.optional_detail.OptionalIntBase* a, int* p, boost.mpl.FalseTag tag) {
        return p;
    }

    /// <summary>
    /// Returns the storage address with no offset.
    /// </summary>
    internal static unsafe void* GetOptionalIntStorageAddressAlt(boost.optional_detail.fe* a) {
        return a;
    }

    /// <summary>
    /// Copy-constructs a key: it copies the kind, starts the group disengaged, and writes the value
    /// and sets the flag only when b's flag is set. Unlike CopyKeyValue it never reads a's old
    /// flag, so it can fill uninitialized memory.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.GroupKey* InitKeyValueFrom(std.GroupKey* a, std.GroupKey* b) {
        *(int*)a = *(int*)b;
        boost.OptionalSlotGroup* flag = (boost.OptionalSlotGroup*)((byte*)a + 4);
        *(sbyte*)flag = 0;
        if (*((byte*)b + 4) != 0) {
            int* _Pval = (int*)((byte*)flag + 4);
            if (_Pval != null) {
                *_Pval = *(int*)((byte*)b + 8);
            }
            *(sbyte*)flag = 1;
        }
        return a;
    }

    /// <summary>
    /// The element count is the tree's word at offset 8, read as unsigned.
    /// </summary>
    internal static unsafe uint GetTreeSize(std.GroupMapTree* a) {
        return (uint)*(int*)((byte*)a + 8);
    }

    /// <summary>
    /// Passes the count and a zero second argument to AllocateGroupMapNodeArray.
    /// </summary>
    internal static unsafe std.GroupMapTreeNodes._Node* AllocateNodes(std.GroupMapNodeAllocator* a, uint _Count) {
        return AllocateGroupMapNodeArray(_Count, 0);
    }

    /// <summary>
    /// Copy-constructs this key type the same way InitKeyValueFrom does: copy the kind, start
    /// disengaged, then copy the value and set the flag only if _Right is engaged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.dx* InitOptionalKeyFrom(std.dx* a, std.dx* _Right) {
        *(int*)a = *(int*)_Right;
        boost.OptionalSlotGroup* flag = (boost.OptionalSlotGroup*)((byte*)a + 4);
        *(sbyte*)flag = 0;
        if (*((byte*)_Right + 4) != 0) {
            int* _Pval = (int*)((byte*)flag + 4);
            if (_Pval != null) {
                *_Pval = *(int*)((byte*)_Right + 8);
            }
            *(sbyte*)flag = 1;
        }
        return a;
    }

    /// <summary>
    /// Frees the subtree under _Rootnode. Right subtrees are handled by recursion and the left
    /// spine by the loop. It stops at any node whose sentinel byte at offset 29 is set, so the head
    /// node is never deleted. Example: root R with children L and X. The call frees X's subtree,
    /// deletes R, moves to L, frees L's right side, deletes L, then reaches the sentinel and
    /// returns.
    /// </summary>
    internal static unsafe void DestroyTree(std.GroupMapTree* a, std.GroupMapTreeNodes._Node* _Rootnode) {
        std.GroupMapTreeNodes._Node* _Pnode = _Rootnode;
        // A sentinel passed as the root means an empty subtree, so nothing is freed.
        if (*(sbyte*)((byte*)_Rootnode + 29) == 0) {
            do {
                DestroyTree(a, (std.GroupMapTreeNodes._Node*)*(int*)((byte*)_Pnode + 8));
                // The left link is read before the node is deleted. Reading it afterwards would
                // touch freed memory.
                _Pnode = (std.GroupMapTreeNodes._Node*)*(int*)_Pnode;
                // _Rootnode still names the node being freed here, and its value's group optional
                // is disengaged before the delete.
                std.GroupMapValue* value = (std.GroupMapValue*)((byte*)_Rootnode + 12);
                boost.OptionalSlotGroup* flag = (boost.OptionalSlotGroup*)((byte*)value + 4);
                if (*(byte*)flag != 0) {
                    *(sbyte*)flag = 0;
                }
                delete(_Rootnode);
                // The saved left child becomes the next node to free. The loop condition tests its
                // sentinel byte.
                _Rootnode = _Pnode;
            } while (*(sbyte*)((byte*)_Pnode + 29) == 0);
        }
    }

    /// <summary>
    /// Unlike AssignOptionalSlotGroup, this ignores the target's old state and always rebuilds it from
    /// rhs.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.OptionalSlotGroup* CopyConstructOptionalInt(boost.OptionalSlotGroup* a, boost.OptionalSlotGroup* rhs) {
        *(sbyte*)a = 0;
        if (*(byte*)rhs != 0) {
            int* value = (int*)((byte*)a + 4);
            if (value != null) {
                *value = *(int*)((byte*)rhs + 4);
            }
            *(sbyte*)a = 1;
        }
        return a;
    }

    /// <summary>
    /// Follows the same rebuild-from-rhs rule as CopyConstructOptionalInt for this base type. The
    /// flag is cleared first, and the value is copied and the flag set only when rhs is engaged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.optional_detail.OptionalIntBase* CopyConstructOptionalIntBase(boost.optional_detail.OptionalIntBase* a, boost.optional_detail.OptionalIntBase* rhs) {
        *(sbyte*)a = 0;
        if (*(byte*)rhs != 0) {
            int* value = (int*)((byte*)a + 4);
            if (value != null) {
                *value = *(int*)((byte*)rhs + 4);
            }
            *(sbyte*)a = 1;
        }
        return a;
    }
}
