/*
 * Provides low-level helpers over raw 32-bit memory layouts: weak-pointer variant visitation, a
 * vector of 12-byte tracked elements, wide and narrow strings with an inline short buffer, several
 * summary vectors, optional values, critical-section mutex wrappers and GCHandle slots that let
 * native code hold managed objects. The vectors keep begin at +0, end at +4 and capacity end at
 * +8, with an allocator region at +12. The strings keep either characters or a heap pointer in the
 * first 16 bytes, the length at +16 and the capacity at +20. The string constructors put a string
 * into a valid empty inline state before any assign or move, and the tidy helpers destroy
 * elements, free the buffer and zero the pointers. Handle helpers turn the stored int back into a
 * GCHandle to reach or release a connection, command, button or text box, and a few UI helpers set
 * up and show registration dialogs and messages.
 */
using System;
using System.Data.SqlServerCe;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using boost.optional_detail;
using Microsoft.Win32;
using Forms = System.Windows.Forms;
internal partial class Module1
{
	/// <summary>
	/// Returns false without reading any of its arguments, so reaching this step yields false
	/// whatever the storage holds.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool VisitEnd(int internalWhich, int logicalWhich, boost.detail.variant.ExpiredWeakPtrInvokeVisitor* visitor, void* storage, boost.mpl.TrueTag step, boost.VoidWeakPtrVariant.has_fallback_type_ noBackupFlag, boost.mpl.Int20* nextState, boost.detail.variant.VisitationEndStep* nextStep)
	{
		return false;
	}
	/// <summary>
	/// Passes the internal index, visitor, raw storage and backup flag through unchanged to the
	/// chosen handler; the literal 0 and 1 arguments are the same in both handled cases.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool Visit(int internal_which, int logical_which, boost.detail.variant.ExpiredWeakPtrInvokeVisitor* visitor, void* storage, boost.mpl.FalseTag step, boost.VoidWeakPtrVariant.has_fallback_type_ no_backup_flag, boost.mpl.Int0* nextState, boost.detail.variant.VoidWeakPtrVariantVisitationStep* nextStep)
	{
		// Only indexes 0 and 1 dispatch to a handler; every other index yields false.
		switch (logical_which) 
		{
		case 0:
			{
				// The result of IsWeakPtrExpired is returned directly, so the later cases are
				// never evaluated for index 0.
				return IsWeakPtrExpired(internal_which, visitor, storage, 0, no_backup_flag, 1);
			}
	default:
			{
				return false;
			}
	case 1:
			{
				// Index 1 uses the foreign weak pointer check with the same argument list as index
				// 0.
				return IsForeignWeakPtrExpired(internal_which, visitor, storage, 0, no_backup_flag, 1);
			}
	// Indexes 2 through 19 only break out of the switch and reach the final return false below.
	case 2:
			{
				break;
			}
	case 3:
			{
				break;
			}
	case 4:
			{
				break;
			}
	case 5:
			{
				break;
			}
	case 6:
			{
				break;
			}
	case 7:
			{
				break;
			}
	case 8:
			{
				break;
			}
	case 9:
			{
				break;
			}
	case 10:
			{
				break;
			}
	case 11:
			{
				break;
			}
	case 12:
			{
				break;
			}
	case 13:
			{
				break;
			}
	case 14:
			{
				break;
			}
	case 15:
			{
				break;
			}
	case 16:
			{
				break;
			}
	case 17:
			{
				break;
			}
	case 18:
			{
				break;
			}
	case 19:
			{
				break;
			}
		}
		return false;
	}
	/// <summary>
	/// Returns the storage pointer itself, because the held value starts at offset 0 of the storage
	/// block.
	/// </summary>
	internal static unsafe void* StorageAddress(boost.VariantStorage* storage)
	{
		return storage;
	}
	/// <summary>
	/// An iterator is one 32-bit word holding the element address, so dereferencing it reads that
	/// word back as a pointer.
	/// </summary>
	internal static unsafe boost.VoidWeakPtrVariant* IteratorPointer(std.ViewerTrackedObjectIterator* iterator)
	{
		return (boost.VoidWeakPtrVariant*)*(int*)iterator;
	}
	/// <summary>
	/// Clearing the first word leaves the function object empty. IsTriviallyCopyable tests the low
	/// bit of this same word, so a freshly initialised object reports false.
	/// </summary>
	internal static unsafe boost.function_base* InitFunction(boost.function_base* function)
	{
		*(int*)function = 0;
		return function;
	}
	/// <summary>
	/// The allocator argument is not used; the element count goes straight to
	/// AllocateTrackedVariantArray with 0 as its second argument.
	/// </summary>
	internal static unsafe boost.VoidWeakPtrVariant* AllocateElements(std.ViewerTrackedObjectAllocator* allocator, uint _Count)
	{
		return AllocateTrackedVariantArray(_Count, 0);
	}
	internal static unsafe uint AllocatorMaxSize(std.ViewerTrackedObjectAllocator* allocator)
	{
		// This bound equals the largest 32-bit value divided by the 12-byte element size.
		return 357913941u;
	}
	/// <summary>
	/// Same constant as AllocatorMaxSize, so the vector and its allocator report the same upper
	/// bound.
	/// </summary>
	internal static unsafe uint VectorMaxSize(std.ViewerTrackedObjectVector* vector)
	{
		return 357913941u;
	}
	/// <summary>
	/// Copies the begin word at offset 0 into the caller's iterator slot and returns that slot, the
	/// out-parameter pattern used by these helpers.
	/// </summary>
	internal static unsafe std.ViewerTrackedObjectIterator* VectorBegin(std.ViewerTrackedObjectVector* vector, std.ViewerTrackedObjectIterator* result)
	{
		*(int*)result = *(int*)vector;
		return result;
	}
	/// <summary>
	/// Only the element address is stored; the container argument is ignored, so the iterator keeps
	/// no link back to its vector.
	/// </summary>
	internal static unsafe std.ViewerTrackedObjectIterator* ConstructVectorIterator(std.ViewerTrackedObjectIterator* iterator, boost.VoidWeakPtrVariant* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)iterator = (int)_Parg;
		return iterator;
	}
	/// <summary>
	/// Reads the end word at offset 4, which points one past the last 12-byte element.
	/// </summary>
	internal static unsafe std.ViewerTrackedObjectIterator* VectorEnd(std.ViewerTrackedObjectVector* vector, std.ViewerTrackedObjectIterator* result)
	{
		*(int*)result = *(int*)((nint)vector + 4);
		return result;
	}
	internal static unsafe uint VectorSize(std.ViewerTrackedObjectVector* vector)
	{
		// Each element is 12 bytes; e.g. begin and end 36 bytes apart give a size of 3.
		return (uint)((*(int*)((nint)vector + 4) - *(int*)vector) / 12);
	}
	/// <summary>
	/// Each mutex is a Win32 critical section. It has to be initialised here before LockMutex or
	/// UnlockMutex use it, and released with DestroyMutex once no thread holds it.
	/// </summary>
	internal static unsafe boost.signals2.mutex* InitMutex(boost.signals2.mutex* mutex)
	{
		InitializeCriticalSection((boost.signals2.critical_section*)mutex);
		return mutex;
	}
	/// <summary>
	/// Zeroes the first word so the count starts with no pointer stored.
	/// </summary>
	internal static unsafe boost.detail.weak_count* InitWeakCount(boost.detail.weak_count* count)
	{
		*(int*)count = 0;
		return count;
	}
	/// <summary>
	/// Zeroes both 4-byte words, so the pair starts as two null pointers; CastToPointerPair views
	/// variant storage through this same 8-byte layout.
	/// </summary>
	internal static unsafe boost.jv* InitPointerPair(boost.jv* pair)
	{
		*(int*)pair = 0;
		*(int*)((nint)pair + 4) = 0;
		return pair;
	}
	/// <summary>
	/// The connected state is one byte at offset 4 of the connection body, and any non-zero value
	/// counts as connected.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsConnected(boost.signals2.detail.connection_body_base* connection)
	{
		return *(byte*)((nint)connection + 4) != 0;
	}
	internal static unsafe void DestroyMutex(boost.signals2.mutex* mutex)
	{
		DeleteCriticalSection((boost.signals2.critical_section*)mutex);
	}
	/// <summary>
	/// Each LockMutex needs a matching UnlockMutex on the same thread; a critical section can be
	/// re-entered by its owner, and every entry needs its own leave.
	/// </summary>
	internal static unsafe void UnlockMutex(boost.signals2.mutex* mutex)
	{
		LeaveCriticalSection((boost.signals2.critical_section*)mutex);
	}
	internal static unsafe void LockMutex(boost.signals2.mutex* mutex)
	{
		EnterCriticalSection((boost.signals2.critical_section*)mutex);
	}
	internal static unsafe boost.noncopyable_.noncopyable* InitNoncopyable(boost.noncopyable_.noncopyable* value)
	{
		return value;
	}
	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsTriviallyCopyable(boost.function_base* function)
	{
		// The lowest bit of the first word flags a function object that can be copied bitwise.
		return (byte)(*(int*)function & 1) != 0;
	}
	/// <summary>
	/// The count is not used; one delete releases the whole block that AllocateElements returned.
	/// </summary>
	internal static unsafe void DeallocateElements(std.ViewerTrackedObjectAllocator* allocator, boost.VoidWeakPtrVariant* _Ptr, uint count)
	{
		delete(_Ptr);
	}
	/// <summary>
	/// These construct and destroy helpers for storage, variant base and destroyer touch no memory
	/// and return at once.
	/// </summary>
	internal static unsafe void DestroyStorage(boost.VariantStorage* storage)
	{
		return;
	}
	internal static unsafe boost.ln* ConstructVariantBase(boost.ln* value)
	{
		return value;
	}
	internal static unsafe boost.detail.variant.destroyer* ConstructDestroyer(boost.detail.variant.destroyer* destroyer)
	{
		return destroyer;
	}
	internal static unsafe void DestroyVariantBase(boost.ln* value)
	{
		return;
	}
	internal static unsafe void DestroyDestroyer(boost.detail.variant.destroyer* destroyer)
	{
		return;
	}
	internal static unsafe boost.jv* CastToPointerPair(void* storage)
	{
		return (boost.jv*)storage;
	}
	/// <summary>
	/// The weak pointer is released first, and memory is freed only afterwards when bit 0 is set.
	/// The pointer is returned even after it has been deleted, so callers must not dereference it
	/// in that case.
	/// </summary>
	internal static unsafe void* DeletingDestructor(boost.detail.variant.jw* value, uint flags)
	{
		WeakPtr_Destroy(value);
		// Bit 0 of the flags asks for the memory to be freed after destruction; without it only
		// the destructor runs.
		if ((flags & 1) != 0)
		{
			delete(value);
		}
		return value;
	}
	/// <summary>
	/// The tag is ignored; this releases the weak pointer held by the operand but does not free the
	/// operand's memory.
	/// </summary>
	internal static unsafe void DestroyOperand(boost.detail.variant.destroyer* destroyer, boost.detail.variant.jw* operand, int tag)
	{
		WeakPtr_Destroy(operand);
		return;
	}
	/// <summary>
	/// These casts reinterpret the same raw storage as one of the held types, so the caller must
	/// already know from Which which type is active.
	/// </summary>
	internal static unsafe boost.detail.variant.jw* CastToTracked(void* storage)
	{
		return (boost.detail.variant.jw*)storage;
	}
	internal static unsafe boost.signals2.detail.foreign_void_weak_ptr* CastToForeignWeakPtr(void* storage)
	{
		return (boost.signals2.detail.foreign_void_weak_ptr*)storage;
	}
	internal static unsafe boost.detail.variant.VoidWeakPtrBackupHolder* CastToTrackedValue(void* storage)
	{
		return (boost.detail.variant.VoidWeakPtrBackupHolder*)storage;
	}
	/// <summary>
	/// Only calls the empty ForcedReturn, so nothing is destroyed on this path.
	/// </summary>
	internal static unsafe void VisitDestroyerUnrolled(int internalWhich, boost.detail.variant.destroyer* visitor, void* storage, boost.detail.variant.apply_visitor_unrolled* tag, boost.VoidWeakPtrVariant.has_fallback_type_ noBackupFlag, int step)
	{
		ForcedReturn();
		return;
	}
	internal static void EmptyStub()
	{
		return;
	}
	internal static void ForcedReturn()
	{
		return;
	}
	/// <summary>
	/// Like the unrolled step, this end step only calls the empty ForcedReturn and destroys
	/// nothing.
	/// </summary>
	internal static unsafe void VisitDestroyerEnd(int internalWhich, int logicalWhich, boost.detail.variant.destroyer* visitor, void* storage, boost.mpl.TrueTag step, boost.VoidWeakPtrVariant.has_fallback_type_ noBackupFlag, boost.mpl.Int20* nextState, boost.detail.variant.VisitationEndStep* nextStep)
	{
		ForcedReturn();
		return;
	}
	/// <summary>
	/// Returns the storage pointer unchanged, because the data starts at offset 0.
	/// </summary>
	internal static unsafe void* AlignedStorageAddress(boost.detail.aligned_storage.lq* storage)
	{
		return storage;
	}
	internal static unsafe void* StorageData(boost.VariantStorage* storage)
	{
		return storage;
	}
	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool UsingBackup(boost.VoidWeakPtrVariant* variant)
	{
		// A negative index marks a value held in backup storage; the real index is recovered in
		// Which.
		return (byte)(*(int*)variant < 0 ? 1 : 0) != 0;
	}
	internal static unsafe int Which(boost.VoidWeakPtrVariant* variant)
	{
		int value = *(int*)variant;
		if ((byte)(value < 0 ? 1 : 0) != 0)
		{
			// Backup indexes are stored as minus one minus the index; e.g. -3 gives 2.
			return -1 - value;
		}
		return value;
	}
	internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(boost.VoidWeakPtrVariant* first, boost.VoidWeakPtrVariant* last)
	{
		std._Nonscalar_ptr_iterator_tag category;
		return category;
	}
	/// <summary>
	/// Forwards the range and allocator to DestroyTrackedObjectsRange. The tag variable carries no
	/// data and only picks that overload.
	/// </summary>
	internal static unsafe void DestroyRange(boost.VoidWeakPtrVariant* _First, boost.VoidWeakPtrVariant* _Last, std.ViewerTrackedObjectAllocator* _Al)
	{
		std._Nonscalar_ptr_iterator_tag category;
		std._Nonscalar_ptr_iterator_tag unused;
		category = unused;
		DestroyTrackedObjectsRange(_First, _Last, _Al, category);
		return;
	}
	/// <summary>
	/// The allocator is taken from offset 12, after the begin, end and capacity words. This
	/// destroys the elements but does not free the element buffer.
	/// </summary>
	internal static unsafe void DestroyVectorRange(std.ViewerTrackedObjectVector* vector, boost.VoidWeakPtrVariant* _First, boost.VoidWeakPtrVariant* _Last)
	{
		std._Nonscalar_ptr_iterator_tag category;
		std._Nonscalar_ptr_iterator_tag unused;
		category = unused;
		DestroyTrackedObjectsRange(_First, _Last, (std.ViewerTrackedObjectAllocator*)((nint)vector + 12), category);
		return;
	}
	/// <summary>
	/// Both string iterator kinds are one word holding the character address, which is read back
	/// directly.
	/// </summary>
	internal static unsafe char* StringIteratorPointer(std.WideStringIteratorAlt* iterator)
	{
		return (char*)*(int*)iterator;
	}
	internal static unsafe char* WideStringIteratorPointer(std.WideStringIterator* iterator)
	{
		return (char*)*(int*)iterator;
	}
	internal static unsafe void DestroyNoncopyable(boost.noncopyable_.noncopyable* value)
	{
		return;
	}
	internal static unsafe void AdoptIterator(std._Iterator_base0* iterator, void* container)
	{
		return;
	}
	/// <summary>
	/// As with the vector iterator, only the character address is stored and the string argument is
	/// ignored.
	/// </summary>
	internal static unsafe std.WideStringIteratorAlt* ConstructStringIterator(std.WideStringIteratorAlt* iterator, char* _Parg, std._Container_base0* _Pstring)
	{
		*(int*)iterator = (int)_Parg;
		return iterator;
	}
	internal static unsafe std.WideStringIterator* ConstructWideStringIterator(std.WideStringIterator* iterator, char* _Parg, std._Container_base0* _Pstring)
	{
		*(int*)iterator = (int)_Parg;
		return iterator;
	}
	/// <summary>
	/// The result is data plus length*2 bytes, one past the last character; e.g. length 5 in inline
	/// storage gives text+10.
	/// </summary>
	internal static unsafe std.WideStringIterator* WideStringEnd(std.WideString* text, std.WideStringIterator* result)
	{
		char* data;
		// Capacity below 8 means the characters sit inline in the first 16 bytes; at 8 or more the
		// first word is a heap pointer.
		if (8u <= (uint)(*(int*)((nint)text + 20)))
		{
			data = (char*)*(int*)text;
		}
		else
		{
			data = (char*)text;
		}
		*(int*)result = (int)(*(int*)((nint)text + 16) * 2 + (nint)data);
		return result;
	}
	internal static unsafe void DestroyNarrowStringValue(std.NarrowStringValue* value)
	{
		return;
	}
	/// <summary>
	/// The count is not used; one delete releases the whole character block.
	/// </summary>
	internal static unsafe void DeallocateChars(std.NarrowCharAllocator* allocator, sbyte* _Ptr, uint count)
	{
		delete(_Ptr);
	}
	internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
		return;
	}
	/// <summary>
	/// Afterwards the string is an empty inline one with capacity 15, length 0 and a zero in its
	/// first byte, so it can be reused or released again.
	/// </summary>
	internal static unsafe void ReleaseString(std.NarrowString* text)
	{
		// Narrow strings use a 16-byte inline buffer, so heap storage starts at capacity 16, not 8
		// as with wide strings.
		if (16u <= (uint)(*(int*)((nint)text + 20)))
		{
			delete((void*)*(int*)text);
		}
		*(int*)((nint)text + 20) = 15;
		*(int*)((nint)text + 16) = 0;
		*(sbyte*)text = 0;
		return;
	}
	internal static unsafe std.WideString* MoveAssignWideString(std.WideString* text, std.WideString* _Right)
	{
		return MoveWideString(text, _Right);
	}
	/// <summary>
	/// The empty state is inline storage: capacity 7 characters plus the terminator fill the
	/// 16-byte buffer (7*2+2), the length is 0 and the first character is the terminator.
	/// </summary>
	internal static unsafe std.WideString* ConstructWideString(std.WideString* text)
	{
		*(int*)((nint)text + 20) = 7;
		*(int*)((nint)text + 16) = 0;
		*(short*)text = 0;
		return text;
	}
	/// <summary>
	/// Writes the character into _N consecutive 2-byte slots and returns the original start; a
	/// count of 0 writes nothing.
	/// </summary>
	internal static unsafe char* wmemset(char* _S, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U2)] char _C, uint _N)
	{
		char* cursor;
		cursor = _S;
		if (0u < _N)
		{
			do 
			{
				*cursor = _C;
				cursor = (char*)((nint)cursor + 2);
				_N = _N - 1u;
			} while (_N > 0u);
		}
		return _S;
	}
	/// <summary>
	/// Uses the same loop as wmemset, taking the count before the character.
	/// </summary>
	internal static unsafe char* FillChars(char* _First, uint _Count, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch)
	{
		char* cursor;
		uint remaining;
		remaining = _Count;
		cursor = _First;
		if (0u < _Count)
		{
			do 
			{
				*cursor = _Ch;
				cursor = (char*)((nint)cursor + 2);
				remaining = remaining - 1u;
			} while (remaining > 0u);
		}
		return _First;
	}
	/// <summary>
	/// Overwrites characters in place without changing the stored length or writing a terminator;
	/// e.g. offset 2 and count 3 on inline storage write bytes 4 to 9.
	/// </summary>
	internal static unsafe void FillWideString(std.WideString* text, uint _Off, uint _Count, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch)
	{
		char* cursor;
		uint remaining;
		char* data;
		// One character is written directly; otherwise a loop fills the run. Neither path checks
		// the offset against length or capacity.
		if (_Count == 1u)
		{
			char* target;
			if (8u <= (uint)(*(int*)((nint)text + 20)))
			{
				target = (char*)*(int*)text;
			}
			else
			{
				target = (char*)text;
			}
			*(char*)((int)(_Off * 2u) + (nint)target) = _Ch;
		}
		else
		{
			if (8u <= (uint)(*(int*)((nint)text + 20)))
			{
				data = (char*)*(int*)text;
			}
			else
			{
				data = (char*)text;
			}
			remaining = _Count;
			cursor = (char*)((int)(_Off * 2u) + (nint)data);
			if (0u < _Count)
			{
				do 
				{
					*cursor = _Ch;
					cursor = (char*)((nint)cursor + 2);
					remaining = remaining - 1u;
				} while (remaining > 0u);
			}
		}
		return;
	}
	/// <summary>
	/// Delegates to WideString_Append, passing 1 and the character.
	/// </summary>
	internal static unsafe std.WideString* AppendWideChar(std.WideString* text, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch)
	{
		return WideString_Append(text, 1u, _Ch);
	}
	/// <summary>
	/// The string is first made a valid empty one so the assign below can free or grow it safely.
	/// </summary>
	internal static unsafe std.WideString* ConstructWideString(std.WideString* text, char* _Ptr, uint _Count)
	{
		*(int*)((nint)text + 20) = 7;
		*(int*)((nint)text + 16) = 0;
		*(short*)text = 0;
		WideString_Assign(text, _Ptr, _Count);
		return text;
	}
	internal static unsafe std.WideStringAllocator* ForwardAllocator(std.WideStringAllocator* _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Allocators carry no state here, so any two compare equal and AllocatorsDiffer returns the
	/// opposite.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AllocatorsEqual(std.WideStringAllocator* left, std.WideStringAllocator* right)
	{
		return true;
	}
	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AllocatorsDiffer(std.WideStringAllocator* _Left, std.WideStringAllocator* _Right)
	{
		return false;
	}
	/// <summary>
	/// Returns the caller's result slot untouched, because nothing needs to be copied from a
	/// stateless allocator.
	/// </summary>
	internal static unsafe std.WideStringAllocator* GetAllocator(std.WideString* text, std.WideStringAllocator* result)
	{
		return result;
	}
	/// <summary>
	/// Copies from offset 0 with the largest possible count, so the whole source string is taken.
	/// </summary>
	internal static unsafe std.WideString* AssignWideString(std.WideString* text, std.WideString* _Right)
	{
		return WideString_Assign(text, _Right, 0u, uint.MaxValue);
	}
	/// <summary>
	/// Makes the same call as AssignWideString, so both entry points behave identically.
	/// </summary>
	internal static unsafe std.WideString* CopyAssignWideString(std.WideString* text, std.WideString* _Right)
	{
		return WideString_Assign(text, _Right, 0u, uint.MaxValue);
	}
	/// <summary>
	/// A long source hands over its heap pointer without copying characters. The source is then
	/// reset to empty inline with capacity 7, so destroying it later does not delete the buffer
	/// that text now owns.
	/// </summary>
	internal static unsafe std.WideString* MoveWideString(std.WideString* text, std.WideString* _Right)
	{
		// Self-move returns early; without this check the string would free its own buffer and
		// then read it.
		if ((nint)text != (nint)_Right)
		{
			// The old heap buffer of the target is freed before it is overwritten, or it would
			// leak.
			if (8u <= (uint)(*(int*)((nint)text + 20)))
			{
				delete((void*)*(int*)text);
			}
			*(int*)((nint)text + 20) = 7;
			*(int*)((nint)text + 16) = 0;
			*(short*)text = 0;
			// A short source is copied inline, length*2+2 bytes so the terminator moves too; e.g.
			// length 3 copies 8 bytes.
			if ((uint)(*(int*)((nint)_Right + 20)) < 8)
			{
				memmove(text, _Right, (uint)(*(int*)((nint)_Right + 16) * 2 + 2));
			}
			else
			{
				*(int*)text = *(int*)_Right;
				*(int*)_Right = 0;
			}
			*(int*)((nint)text + 16) = *(int*)((nint)_Right + 16);
			*(int*)((nint)text + 20) = *(int*)((nint)_Right + 20);
			*(int*)((nint)_Right + 20) = 7;
			*(int*)((nint)_Right + 16) = 0;
			*(short*)_Right = 0;
		}
		return text;
	}
	internal static unsafe std.WideString* MoveWideStringRef(std.WideString* _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// The target is made a valid empty string first, because MoveWideString deletes the target's
	/// buffer when its capacity reads 8 or more, and uninitialised memory could look like such a
	/// buffer.
	/// </summary>
	internal static unsafe std.WideString* MoveConstructWideString(std.WideString* text, std.WideString* _Right)
	{
		*(int*)((nint)text + 20) = 7;
		*(int*)((nint)text + 16) = 0;
		*(short*)text = 0;
		MoveWideString(text, _Right);
		return text;
	}
	/// <summary>
	/// The buffer is freed only at capacity 8 or more, and the string is left empty inline, so
	/// destroying it again does not free the same buffer twice.
	/// </summary>
	internal static unsafe void DestroyWideString(std.WideString* text)
	{
		if (8u <= (uint)(*(int*)((nint)text + 20)))
		{
			delete((void*)*(int*)text);
		}
		*(int*)((nint)text + 20) = 7;
		*(int*)((nint)text + 16) = 0;
		*(short*)text = 0;
		return;
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.WideStringAllocator* AssignAllocator(std.WideStringAllocator* allocator, std.WideStringAllocator* other)
	{
		return allocator;
	}
	internal static unsafe std.WideStringValue* ConstructWideStringValue(std.WideStringValue* value, std.WideStringAllocator* _Al)
	{
		return value;
	}
	internal static unsafe std.WideStringAllocator* ConstructAllocator(std.WideStringAllocator* allocator)
	{
		return allocator;
	}
	internal static unsafe void DestroyWideStringValue(std.WideStringValue* value)
	{
		return;
	}
	/// <summary>
	/// For example, inline text of length 3 accepts text+0, text+2 and text+4 but not text+6, which
	/// holds the terminator.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsInside(std.WideString* text, char* _Ptr)
	{
		if (_Ptr != null)
		{
			char* end;
			char* begin;
			uint capacity;
			capacity = (uint)(*(int*)((nint)text + 20));
			if (8 <= capacity)
			{
				begin = (char*)*(int*)text;
			}
			else
			{
				begin = (char*)text;
			}
			// True only when the pointer lies in the range begin up to, not including, begin plus
			// length; a null pointer is always false.
			if ((nuint)(nint)_Ptr >= (nuint)(nint)begin)
			{
				if (8 <= capacity)
				{
					end = (char*)*(int*)text;
				}
				else
				{
					end = (char*)text;
				}
				if ((nuint)(*(int*)((nint)text + 16) * 2 + (nint)end) > (nuint)(nint)_Ptr)
				{
					return true;
				}
			}
		}
		return false;
	}
	internal static unsafe uint WideStringLength(std.WideString* text)
	{
		return (uint)(*(int*)((nint)text + 16));
	}
	internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N)
	{
		// The count is in characters and shifted left by one to give bytes; memmove allows
		// overlapping ranges.
		return (char*)memmove(_S1, _S2, _N << 1);
	}
	/// <summary>
	/// Same as wmemmove: the character count is shifted into a byte count, and overlapping ranges
	/// are allowed.
	/// </summary>
	internal static unsafe char* MoveChars(char* _First1, char* _First2, uint _Count)
	{
		return (char*)memmove(_First1, _First2, _Count << 1);
	}
	internal static unsafe uint AllocatorMaxChars(std.WideStringAllocator* allocator)
	{
		// Largest count of 2-byte characters whose byte size still fits in 32 bits.
		return 2147483647u;
	}
	internal static unsafe uint WideStringMaxSize(std.WideString* text)
	{
		// One less than the allocator bound, leaving room for the terminating character.
		return 2147483646u;
	}
	/// <summary>
	/// The allocator is not used; the count is in characters and is passed on with 0 as the second
	/// argument.
	/// </summary>
	internal static unsafe char* AllocateChars(std.WideStringAllocator* allocator, uint _Count)
	{
		return AllocateWideCharArray(_Count, 0);
	}
	internal static unsafe void DeallocateWideChars(std.WideStringAllocator* allocator, char* _Ptr, uint count)
	{
		delete(_Ptr);
	}
	/// <summary>
	/// Copies one 2-byte unit through short pointers, so any UTF-16 value, including a lone
	/// surrogate, is copied unchanged.
	/// </summary>
	internal static unsafe void AssignWideChar(char* _Left, char* _Right)
	{
		*(short*)_Left = *(short*)_Right;
		return;
	}
	/// <summary>
	/// Stores the new length, then writes the terminator right after it in the active buffer; e.g.
	/// new size 4 puts a zero at byte offset 8. _Newsize must not exceed the capacity.
	/// </summary>
	internal static unsafe void SetWideStringLength(std.WideString* text, uint _Newsize)
	{
		*(int*)((nint)text + 16) = (int)_Newsize;
		char* data;
		if (8u <= (uint)(*(int*)((nint)text + 20)))
		{
			data = (char*)*(int*)text;
		}
		else
		{
			data = (char*)text;
		}
		*(short*)((int)(_Newsize * 2u) + (nint)data) = 0;
		return;
	}
	/// <summary>
	/// Counts UTF-16 units up to the first zero; an empty string gives 0. The byte distance is
	/// halved; e.g. 6 bytes gives 3.
	/// </summary>
	internal static unsafe uint WideStringLengthOf(char* _First)
	{
		char* end;
		end = _First;
		if (*(short*)_First != 0)
		{
			do 
			{
				end = (char*)((nint)end + 2);
			} while (*(short*)end != 0);
		}
		return (uint)(int)((nint)end - (nint)_First >> 1);
	}
	/// <summary>
	/// The length is measured the same way before assigning, so the source must be zero-terminated.
	/// </summary>
	internal static unsafe std.WideString* AssignWideString(std.WideString* text, char* _Ptr)
	{
		char* end;
		uint length;
		end = _Ptr;
		if (*(short*)_Ptr != 0)
		{
			do 
			{
				end = (char*)((nint)end + 2);
			} while (*(short*)end != 0);
		}
		length = (uint)(int)((nint)end - (nint)_Ptr >> 1);
		return WideString_Assign(text, _Ptr, length);
	}
	/// <summary>
	/// Follows the same steps as the other constructors: empty inline state first, then the length
	/// is counted up to the first zero and the characters are assigned.
	/// </summary>
	internal static unsafe std.WideString* ConstructWideString(std.WideString* text, char* _Ptr)
	{
		*(int*)((nint)text + 20) = 7;
		*(int*)((nint)text + 16) = 0;
		*(short*)text = 0;
		char* end;
		uint length;
		end = _Ptr;
		if (*(short*)_Ptr != 0)
		{
			do 
			{
				end = (char*)((nint)end + 2);
			} while (*(short*)end != 0);
		}
		length = (uint)(int)((nint)end - (nint)_Ptr >> 1);
		WideString_Assign(text, _Ptr, length);
		return text;
	}
	/// <summary>
	/// The handler argument is not used; the call only triggers start_email_support.
	/// </summary>
	internal static unsafe void OnEmailSupport(z.EmailSupportHandler* handler)
	{
		start_email_support();
		return;
	}
	/// <summary>
	/// Stores only the controller pointer; the call later passes that pointer on, so the controller
	/// must outlive the binding.
	/// </summary>
	internal static unsafe z.ControllerBinding* BindController(z.ControllerBinding* binding, AppController* _This)
	{
		*(int*)binding = (int)_This;
		return binding;
	}
	/// <summary>
	/// Reads the controller pointer back from the first word and passes it to
	/// AppController_ShowRegistrationDialog, so BindController must have run on this binding first.
	/// </summary>
	internal static unsafe void InvokeBound(z.ControllerBinding* binding)
	{
		AppController_ShowRegistrationDialog(*(int*)binding);
		return;
	}
	/// <summary>
	/// Destroys the elements and frees the buffer, then zeroes begin, end and capacity end so a
	/// second call is a no-op.
	/// </summary>
	internal static unsafe void TidyUserActivitySummary(UserActivitySummary* summary)
	{
		if (*(int*)summary != 0)
		{
			// Iterators are orphaned before the nodes are destroyed, so no iterator refers to
			// memory that is about to be freed.
			OrphanAllIterators((std._Container_base0*)summary);
			std._Nonscalar_ptr_iterator_tag category;
			std._Nonscalar_ptr_iterator_tag unused;
			category = unused;
			DestroySolutionNodes(*(int*)summary, *(int*)((nint)summary + 4), (std.SummarySolutionAllocator*)((nint)summary + 12), category);
			delete((void*)*(int*)summary);
		}
		*(int*)summary = 0;
		*(int*)((nint)summary + 4) = 0;
		*(int*)((nint)summary + 8) = 0;
		return;
	}
	/// <summary>
	/// Must run before the dialog is shown, because WPF applies the startup location only when the
	/// window first opens.
	/// </summary>
	internal static unsafe void CenterDialog(AppController* controller, System.Windows.Window dialog)
	{
		// The owner is the main window kept by the controller at offset +8.
		dialog.Owner = MainWindow_GetWindow((MainWindow*)*(int*)((nint)controller + 8));
		System.Windows.WindowStartupLocation location;
		// A minimized or maximized owner does not give a useful area to center on, so the dialog
		// is centered on the screen instead.
		if (MainWindow_GetWindow((MainWindow*)*(int*)((nint)controller + 8)).WindowState != System.Windows.WindowState.Normal)
		{
			location = System.Windows.WindowStartupLocation.CenterScreen;
		}
		else
		{
			location = System.Windows.WindowStartupLocation.CenterOwner;
		}
		dialog.WindowStartupLocation = location;
		return;
	}
	/// <summary>
	/// Without a parent window the box is shown unowned, so it may not appear above the main
	/// window.
	/// </summary>
	internal static void ShowRegistrationThanks(System.Windows.Window parent)
	{
		if (parent != null)
		{
			System.Windows.MessageBox.Show(parent, "Thank you for registering Visual Time Spent!", "Registration", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
		}
		else
		{
			System.Windows.MessageBox.Show("Thank you for registering Visual Time Spent!", "Registration", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
		}
		return;
	}
	/// <summary>
	/// Only the length word at +16 is checked; the capacity and buffer are not read.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsWideStringEmpty(std.WideString* text)
	{
		return (byte)(*(int*)((nint)text + 16) == 0 ? 1 : 0) != 0;
	}
	/// <summary>
	/// Frees the managed object handle held by the native side and zeroes the slot; calling it
	/// twice on the same slot would free a zero handle.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeHandle(mo* holder)
	{
		System.IntPtr pointer;
		System.Runtime.InteropServices.GCHandle handle;
		pointer = new System.IntPtr(*(int*)holder);
		handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*(int*)holder = 0;
		return;
	}
	/// <summary>
	/// The first byte is the initialized flag and is cleared without destroying the payload stored
	/// at +4.
	/// </summary>
	internal static unsafe void ResetOptional(boost.OptionalInt* optional)
	{
		if (*(byte*)optional != 0)
		{
			*(sbyte*)optional = 0;
		}
		return;
	}
	/// <summary>
	/// The payload sits at offset 4, after the one-byte initialized flag, and is only meaningful
	/// while that flag is non-zero.
	/// </summary>
	internal static unsafe uint* OptionalStorage(boost.OptionalInt* optional)
	{
		return (uint*)((nint)optional + 4);
	}
	/// <summary>
	/// Uses the same +4 layout, returning the RegInfo payload address without checking the flag.
	/// </summary>
	internal static unsafe RegInfo* RegInfoValue(boost.OptionalRegInfo* optional)
	{
		return (RegInfo*)((nint)optional + 4);
	}
	/// <summary>
	/// Follows the same steps as the other FreeHandle overloads: the first word is the handle
	/// value, which is freed and then zeroed.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeHandle(mw* holder)
	{
		System.IntPtr pointer;
		System.Runtime.InteropServices.GCHandle handle;
		pointer = new System.IntPtr(*(int*)holder);
		handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*(int*)holder = 0;
		return;
	}
	/// <summary>
	/// Orphans iterators, destroys the solution nodes with the allocator at +12 and frees the
	/// buffer. All three pointers are zeroed even when the list was never allocated.
	/// </summary>
	internal static unsafe void TidySolutionList(std.SummarySolutionVector* list)
	{
		if (*(int*)list != 0)
		{
			OrphanAllIterators((std._Container_base0*)list);
			std._Nonscalar_ptr_iterator_tag category;
			std._Nonscalar_ptr_iterator_tag unused;
			category = unused;
			DestroySolutionNodes(*(int*)list, *(int*)((nint)list + 4), (std.SummarySolutionAllocator*)((nint)list + 12), category);
			delete((void*)*(int*)list);
		}
		*(int*)list = 0;
		*(int*)((nint)list + 4) = 0;
		*(int*)((nint)list + 8) = 0;
		return;
	}
	/// <summary>
	/// Same tidy steps for document entries, using DestroyDocumentNodes.
	/// </summary>
	internal static unsafe void TidyEntryList(std.SummaryDocumentVector* list)
	{
		if (*(int*)list != 0)
		{
			OrphanAllIterators((std._Container_base0*)list);
			std._Nonscalar_ptr_iterator_tag category;
			std._Nonscalar_ptr_iterator_tag unused;
			category = unused;
			DestroyDocumentNodes(*(int*)list, *(int*)((nint)list + 4), (std.SummaryDocumentAllocator*)((nint)list + 12), category);
			delete((void*)*(int*)list);
		}
		*(int*)list = 0;
		*(int*)((nint)list + 4) = 0;
		*(int*)((nint)list + 8) = 0;
		return;
	}
	/// <summary>
	/// Delegates to TidyProjectList, which destroys each project record in place before freeing the
	/// buffer.
	/// </summary>
	internal static unsafe void DestroyProjectList(std.SummaryProjectVector* list)
	{
		TidyProjectList(list);
		return;
	}
	/// <summary>
	/// Same tidy steps for window records, using DestroyWindowNodes.
	/// </summary>
	internal static unsafe void TidyRecordList(std.SummaryWindowVector* list)
	{
		if (*(int*)list != 0)
		{
			OrphanAllIterators((std._Container_base0*)list);
			std._Nonscalar_ptr_iterator_tag category;
			std._Nonscalar_ptr_iterator_tag unused;
			category = unused;
			DestroyWindowNodes(*(int*)list, *(int*)((nint)list + 4), (std.SummaryWindowAllocator*)((nint)list + 12), category);
			delete((void*)*(int*)list);
		}
		*(int*)list = 0;
		*(int*)((nint)list + 4) = 0;
		*(int*)((nint)list + 8) = 0;
		return;
	}
	/// <summary>
	/// Delegates to TidySessionSpansList, which walks and destroys each span.
	/// </summary>
	internal static unsafe void DestroySessionSpansList(std.SessionSpansVector* list)
	{
		TidySessionSpansList(list);
		return;
	}
	internal static unsafe void TidyActivityIdsList(std.ActivityIdsVector* list)
	{
		if (*(int*)list != 0)
		{
			OrphanAllIterators((std._Container_base0*)list);
			// This list is destroyed without the iterator-category argument used by the other
			// lists.
			DestroyActivityIdsRange(*(int*)list, *(int*)((nint)list + 4), (std.ActivityIdsAllocator*)((nint)list + 12));
			delete((void*)*(int*)list);
		}
		*(int*)list = 0;
		*(int*)((nint)list + 4) = 0;
		*(int*)((nint)list + 8) = 0;
		return;
	}
	/// <summary>
	/// Copies the begin word; iteration stops when the iterator reaches the end word at +4.
	/// </summary>
	internal static unsafe std.ActivityIdsIterator* ActivityIdsBegin(std.ActivityIdsVector* list, std.ActivityIdsIterator* result)
	{
		*(int*)result = *(int*)list;
		return result;
	}
	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsActivityIdsEmpty(std.ActivityIdsVector* list)
	{
		// Empty when begin and end coincide; a list never allocated has both zero and counts as
		// empty.
		return (byte)(*(int*)list == *(int*)((nint)list + 4) ? 1 : 0) != 0;
	}
	internal static unsafe UserActivityIDs* ActivityIdsPointer(std.ActivityIdsIterator* iterator)
	{
		return (UserActivityIDs*)*(int*)iterator;
	}
	/// <summary>
	/// The cast adds no offset, so the probe and the record list share the same address.
	/// </summary>
	internal static unsafe std.SummaryWindowVector* AsRecordList(boost.foreach_detail_.SummaryWindowVectorRvalueProbe* container)
	{
		return (std.SummaryWindowVector*)container;
	}
	internal static unsafe std.SummaryProjectVector* AsProjectList(boost.foreach_detail_.SummaryProjectVectorRvalueProbe* container)
	{
		return (std.SummaryProjectVector*)container;
	}
	internal static unsafe std.SummaryDocumentVector* AsEntryList(boost.foreach_detail_.SummaryDocumentVectorRvalueProbe* container)
	{
		return (std.SummaryDocumentVector*)container;
	}
	/// <summary>
	/// Same flag-clearing reset as the OptionalInt overload: the flag byte is cleared and the
	/// payload is left in place.
	/// </summary>
	internal static unsafe void ResetOptional(boost.optional_detail.np* optional)
	{
		if (*(byte*)optional != 0)
		{
			*(sbyte*)optional = 0;
		}
		return;
	}
	internal static unsafe uint* OptionalStorage(boost.optional_detail.np* optional)
	{
		return (uint*)((nint)optional + 4);
	}
	/// <summary>
	/// True when the target of the stored handle is non-null; the root pointer is reinterpreted as
	/// the nq handle slot.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool HasConnection(msclr.ConnectionRoot* handle)
	{
		int result;
		if (GetConnection((nq*)handle) == null)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}
	/// <summary>
	/// Once freed, the slot holds zero, so GetConnection and HasConnection must not be used on it
	/// afterwards.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeHandle(nq* holder)
	{
		System.IntPtr pointer;
		System.Runtime.InteropServices.GCHandle handle;
		pointer = new System.IntPtr(*(int*)holder);
		handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*(int*)holder = 0;
		return;
	}
	/// <summary>
	/// Returns the object behind the stored handle; the cast fails if the handle holds another
	/// type.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe SqlCeConnection GetConnection(nq* holder)
	{
		System.IntPtr pointer;
		System.Runtime.InteropServices.GCHandle handle;
		pointer = new System.IntPtr(*(int*)holder);
		handle = (System.Runtime.InteropServices.GCHandle)pointer;
		return (SqlCeConnection)handle.Target;
	}
	/// <summary>
	/// Same null test as HasConnection, made through GetCommand.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool HasCommand(msclr.CommandRoot* handle)
	{
		int result;
		if (GetCommand((nr*)handle) == null)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeHandle(nr* holder)
	{
		System.IntPtr pointer;
		System.Runtime.InteropServices.GCHandle handle;
		pointer = new System.IntPtr(*(int*)holder);
		handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*(int*)holder = 0;
		return;
	}
	[System.Security.SecuritySafeCritical]
	internal static unsafe SqlCeCommand GetCommand(nr* holder)
	{
		System.IntPtr pointer;
		System.Runtime.InteropServices.GCHandle handle;
		pointer = new System.IntPtr(*(int*)holder);
		handle = (System.Runtime.InteropServices.GCHandle)pointer;
		return (SqlCeCommand)handle.Target;
	}
	/// <summary>
	/// Reads the raw pointer stored in the first word without changing any count.
	/// </summary>
	internal static unsafe boost.signals2.detail.ReportPeriodSignalImpl* GetPointee(boost.ni* pointer)
	{
		return (boost.signals2.detail.ReportPeriodSignalImpl*)*(int*)pointer;
	}
	/// <summary>
	/// Same null test, made through GetButton with the root reinterpreted as a ButtonHandle.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool HasButton(msclr.ButtonRoot* handle)
	{
		int result;
		if (GetButton((ButtonHandle*)handle) == null)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeHandle(ButtonHandle* holder)
	{
		System.IntPtr pointer;
		System.Runtime.InteropServices.GCHandle handle;
		pointer = new System.IntPtr(*(int*)holder);
		handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*(int*)holder = 0;
		return;
	}
	[System.Security.SecuritySafeCritical]
	internal static unsafe Button GetButton(ButtonHandle* holder)
	{
		System.IntPtr pointer;
		System.Runtime.InteropServices.GCHandle handle;
		pointer = new System.IntPtr(*(int*)holder);
		handle = (System.Runtime.InteropServices.GCHandle)pointer;
		return (Button)handle.Target;
	}
	/// <summary>
	/// Identical to RegInfoValue: it returns the +4 payload address and does not check the flag.
	/// </summary>
	internal static unsafe RegInfo* RegInfoStorage(boost.OptionalRegInfo* optional)
	{
		return (RegInfo*)((nint)optional + 4);
	}
	/// <summary>
	/// Follows TidySolutionList step for step.
	/// </summary>
	internal static unsafe void ClearSolutionList(std.SummarySolutionVector* list)
	{
		if (*(int*)list != 0)
		{
			OrphanAllIterators((std._Container_base0*)list);
			std._Nonscalar_ptr_iterator_tag category;
			std._Nonscalar_ptr_iterator_tag unused;
			category = unused;
			DestroySolutionNodes(*(int*)list, *(int*)((nint)list + 4), (std.SummarySolutionAllocator*)((nint)list + 12), category);
			delete((void*)*(int*)list);
		}
		*(int*)list = 0;
		*(int*)((nint)list + 4) = 0;
		*(int*)((nint)list + 8) = 0;
		return;
	}
	internal static unsafe void DestroyAllocator(std.nu* allocator)
	{
		return;
	}
	/// <summary>
	/// Follows TidyEntryList step for step.
	/// </summary>
	internal static unsafe void ClearEntryList(std.SummaryDocumentVector* list)
	{
		if (*(int*)list != 0)
		{
			OrphanAllIterators((std._Container_base0*)list);
			std._Nonscalar_ptr_iterator_tag category;
			std._Nonscalar_ptr_iterator_tag unused;
			category = unused;
			DestroyDocumentNodes(*(int*)list, *(int*)((nint)list + 4), (std.SummaryDocumentAllocator*)((nint)list + 12), category);
			delete((void*)*(int*)list);
		}
		*(int*)list = 0;
		*(int*)((nint)list + 4) = 0;
		*(int*)((nint)list + 8) = 0;
		return;
	}
	internal static unsafe void DestroyAllocator(std.nv* allocator)
	{
		return;
	}
	/// <summary>
	/// Assigning a stateless allocator changes nothing and returns the left operand.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.SummaryDocumentAllocator* AssignAllocator(std.SummaryDocumentAllocator* allocator, std.SummaryDocumentAllocator* other)
	{
		return allocator;
	}
	/// <summary>
	/// Walks the records one by one and calls SummaryProject_Destroy on each before a single delete
	/// of the buffer; e.g. begin and end 84 bytes apart destroy 3 records.
	/// </summary>
	internal static unsafe void TidyProjectList(std.SummaryProjectVector* list)
	{
		if (*(int*)list != 0)
		{
			OrphanAllIterators((std._Container_base0*)list);
			UserActivitySummarySorted.Project* current;
			UserActivitySummarySorted.Project* end;
			end = (UserActivitySummarySorted.Project*)*(int*)((nint)list + 4);
			current = (UserActivitySummarySorted.Project*)*(int*)list;
			if ((nint)current != (nint)end)
			{
				do 
				{
					SummaryProject_Destroy(current);
					// Each project record is 28 bytes, so the walk steps by that size from begin
					// to end.
					current = (UserActivitySummarySorted.Project*)((nint)current + 28);
				} while ((nint)current != (nint)end);
			}
			delete((void*)*(int*)list);
		}
		*(int*)list = 0;
		*(int*)((nint)list + 4) = 0;
		*(int*)((nint)list + 8) = 0;
		return;
	}
	internal static unsafe void DestroyAllocator(std.nw* allocator)
	{
		return;
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.nl* AssignAllocator(std.nl* allocator, std.nl* other)
	{
		return allocator;
	}
	/// <summary>
	/// Follows TidyRecordList step for step.
	/// </summary>
	internal static unsafe void ClearRecordList(std.SummaryWindowVector* list)
	{
		if (*(int*)list != 0)
		{
			OrphanAllIterators((std._Container_base0*)list);
			std._Nonscalar_ptr_iterator_tag category;
			std._Nonscalar_ptr_iterator_tag unused;
			category = unused;
			DestroyWindowNodes(*(int*)list, *(int*)((nint)list + 4), (std.SummaryWindowAllocator*)((nint)list + 12), category);
			delete((void*)*(int*)list);
		}
		*(int*)list = 0;
		*(int*)((nint)list + 4) = 0;
		*(int*)((nint)list + 8) = 0;
		return;
	}
	internal static unsafe void DestroyAllocator(std.nx* allocator)
	{
		return;
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.SummaryWindowAllocator* AssignAllocator(std.SummaryWindowAllocator* allocator, std.SummaryWindowAllocator* other)
	{
		return allocator;
	}
	/// <summary>
	/// Same walk as TidyProjectList using SessionSpans_Destroy; e.g. begin and end 60 bytes apart
	/// destroy 3 spans.
	/// </summary>
	internal static unsafe void TidySessionSpansList(std.SessionSpansVector* list)
	{
		if (*(int*)list != 0)
		{
			OrphanAllIterators((std._Container_base0*)list);
			SessionSpans* current;
			SessionSpans* end;
			end = (SessionSpans*)*(int*)((nint)list + 4);
			current = (SessionSpans*)*(int*)list;
			if ((nint)current != (nint)end)
			{
				do 
				{
					SessionSpans_Destroy(current);
					// Each session span record is 20 bytes; an empty list skips the loop but still
					// resets the pointers.
					current = (SessionSpans*)((nint)current + 20);
				} while ((nint)current != (nint)end);
			}
			delete((void*)*(int*)list);
		}
		*(int*)list = 0;
		*(int*)((nint)list + 4) = 0;
		*(int*)((nint)list + 8) = 0;
		return;
	}
	internal static unsafe void DestroyAllocator(std.ny* allocator)
	{
		return;
	}
	/// <summary>
	/// After the handle is freed and the slot zeroed, GetTextBox must not be called on this holder.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeHandle(TextBoxHandle* holder)
	{
		System.IntPtr pointer;
		System.Runtime.InteropServices.GCHandle handle;
		pointer = new System.IntPtr(*(int*)holder);
		handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*(int*)holder = 0;
		return;
	}
	/// <summary>
	/// Does not free the handle; the holder keeps it until FreeHandle runs.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe TextBox GetTextBox(TextBoxHandle* holder)
	{
		System.IntPtr pointer;
		System.Runtime.InteropServices.GCHandle handle;
		pointer = new System.IntPtr(*(int*)holder);
		handle = (System.Runtime.InteropServices.GCHandle)pointer;
		return (TextBox)handle.Target;
	}
}
