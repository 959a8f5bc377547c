using System;
using System.Threading;
internal partial class Module1
{
	// ---- wide string (std.WideString / std.ElementRecord: buffer or pointer at 0, size at 16, capacity at 20) ----

	internal static unsafe char* WideChars(std.WideString* text)
	{
		if (8u <= (uint)(*(int*)((nint)text + 20)))
		{
			return (char*)*(int*)text;
		}
		return (char*)text;
	}

	/// <summary>
	/// assign(const wchar_t*, count). A source inside the string itself is taken as a substring.
	/// </summary>
	internal static unsafe std.WideString* WideString_Assign(std.WideString* text, char* _Ptr, uint _Count)
	{
		if (IsInside(text, _Ptr))
		{
			return WideString_Assign(text, text, (uint)(_Ptr - WideChars(text)), _Count);
		}
		if (GrowWideString((std.ElementRecord*)text, _Count))
		{
			wmemmove(WideChars(text), _Ptr, _Count);
			SetWideStringLength(text, _Count);
		}
		return text;
	}

	/// <summary>
	/// assign(const wstring&amp;, offset, count): at most _Count characters from _Roff on.
	/// </summary>
	internal static unsafe std.WideString* WideString_Assign(std.WideString* text, std.WideString* _Right, uint _Roff, uint _Count)
	{
		uint rightSize = (uint)(*(int*)((nint)_Right + 16));
		if (rightSize < _Roff)
		{
			throw new ArgumentOutOfRangeException(null, "invalid string position");
		}
		uint num = rightSize - _Roff;
		if (_Count < num)
		{
			num = _Count;
		}
		if ((nint)text == (nint)_Right)
		{
			// Self-assignment keeps the substring in place: cut the tail, then the head.
			if (_Roff + num < rightSize)
			{
				SetWideStringLength(text, _Roff + num);
			}
			if (0u < _Roff)
			{
				char* data = WideChars(text);
				MoveChars(data, data + _Roff, num);
				SetWideStringLength(text, num);
			}
		}
		else if (GrowWideString((std.ElementRecord*)text, num))
		{
			wmemmove(WideChars(text), WideChars(_Right) + _Roff, num);
			SetWideStringLength(text, num);
		}
		return text;
	}

	internal static unsafe std.ElementRecord* WideString_Assign(std.ElementRecord* text, std.ElementRecord* _Right, uint _Roff, uint _Count)
	{
		return (std.ElementRecord*)WideString_Assign((std.WideString*)text, (std.WideString*)_Right, _Roff, _Count);
	}

	/// <summary>
	/// append(count, ch).
	/// </summary>
	internal static unsafe std.WideString* WideString_Append(std.WideString* text, uint _Count, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch)
	{
		uint size = (uint)(*(int*)((nint)text + 16));
		if (uint.MaxValue - size <= _Count)
		{
			throw new InvalidOperationException("string too long");
		}
		if (0u < _Count && GrowWideString((std.ElementRecord*)text, size + _Count))
		{
			FillWideString(text, size, _Count, _Ch);
			SetWideStringLength(text, size + _Count);
		}
		return text;
	}

	/// <summary>
	/// append(const wstring&amp;, offset, count).
	/// </summary>
	internal static unsafe std.WideString* WideString_Append(std.WideString* text, std.WideString* _Right, uint _Roff, uint _Count)
	{
		uint rightSize = (uint)(*(int*)((nint)_Right + 16));
		if (rightSize < _Roff)
		{
			throw new ArgumentOutOfRangeException(null, "invalid string position");
		}
		if (rightSize - _Roff < _Count)
		{
			_Count = rightSize - _Roff;
		}
		uint size = (uint)(*(int*)((nint)text + 16));
		if (uint.MaxValue - size <= _Count)
		{
			throw new InvalidOperationException("string too long");
		}
		if (0u < _Count && GrowWideString((std.ElementRecord*)text, size + _Count))
		{
			// The source is read after growing: when it is this string, its characters have moved.
			wmemmove(WideChars(text) + size, WideChars(_Right) + _Roff, _Count);
			SetWideStringLength(text, size + _Count);
		}
		return text;
	}

	/// <summary>
	/// append(const wchar_t*, count).
	/// </summary>
	internal static unsafe std.WideString* WideString_Append(std.WideString* text, char* _Ptr, uint _Count)
	{
		if (IsInside(text, _Ptr))
		{
			return WideString_Append(text, text, (uint)(_Ptr - WideChars(text)), _Count);
		}
		uint size = (uint)(*(int*)((nint)text + 16));
		if (uint.MaxValue - size <= _Count)
		{
			throw new InvalidOperationException("string too long");
		}
		if (0u < _Count && GrowWideString((std.ElementRecord*)text, size + _Count))
		{
			wmemmove(WideChars(text) + size, _Ptr, _Count);
			SetWideStringLength(text, size + _Count);
		}
		return text;
	}

	internal static unsafe std.ElementRecord* WideString_Append(std.ElementRecord* text, char* _Ptr, uint _Count)
	{
		return (std.ElementRecord*)WideString_Append((std.WideString*)text, _Ptr, _Count);
	}

	// ---- allocation (std::_Allocate): zero elements give null ----

	internal static unsafe char* AllocateWideCharArray(uint _Count, int unused)
	{
		return (char*)AllocateCount(_Count, 2);
	}

	internal static unsafe boost.VoidWeakPtrVariant* AllocateTrackedVariantArray(uint _Count, int unused)
	{
		return (boost.VoidWeakPtrVariant*)AllocateCount(_Count, 12);
	}

	/// <summary>
	/// List nodes are 16 bytes: next, previous and the 8-byte shared pointer.
	/// </summary>
	internal static unsafe std.eo._Node* AllocateConnectionListNodeArray(uint _Count, int unused)
	{
		return (std.eo._Node*)AllocateCount(_Count, 16);
	}

	/// <summary>
	/// Tree nodes are 32 bytes: left, parent, right, the 16-byte key and iterator, color, nil flag.
	/// </summary>
	internal static unsafe std.GroupMapTreeNodes._Node* AllocateGroupMapNodeArray(uint _Count, int unused)
	{
		return (std.GroupMapTreeNodes._Node*)AllocateCount(_Count, 32);
	}

	/// <summary>
	/// _Orphan_all: without iterator debugging there are no iterators to orphan.
	/// </summary>
	internal static unsafe void OrphanAllIterators(std._Container_base0* container)
	{
	}

	// ---- tracked objects of a slot: variant of weak_ptr&lt;void&gt; (index 0) and
	// foreign_void_weak_ptr (index 1), which at 0 and storage at 4; 12 bytes ----

	/// <summary>
	/// ~weak_ptr&lt;void&gt;: the count block at +4, if any, loses a weak reference.
	/// </summary>
	internal static unsafe void WeakPtr_Destroy(boost.detail.variant.jw* value)
	{
		int counted = *(int*)((nint)value + 4);
		if (counted != 0)
		{
			CountedWeakRelease((boost.detail.sp_counted_base*)counted);
		}
	}

	internal static unsafe void* TrackedVariantContent(boost.VoidWeakPtrVariant* variant)
	{
		void* storage = (void*)((nint)variant + 4);
		return UsingBackup(variant) ? (void*)*(int*)storage : storage;
	}

	/// <summary>
	/// variant::operator=: the same alternative is assigned in place, another one replaces the
	/// content (weak_ptr&lt;void&gt; is the fallback if the copy throws).
	/// </summary>
	internal static unsafe void AssignTrackedVariant(boost.VoidWeakPtrVariant* target, boost.VoidWeakPtrVariant* source)
	{
		if ((nint)target == (nint)source)
		{
			return;
		}
		if (*(int*)target == *(int*)source)
		{
			void* from = TrackedVariantContent(source);
			void* to = TrackedVariantContent(target);
			if (Which(source) == 0)
			{
				int counted = *(int*)((nint)from + 4);
				int old = *(int*)((nint)to + 4);
				*(int*)to = *(int*)from;
				if (counted != old)
				{
					if (counted != 0)
					{
						Interlocked.Increment(ref *(int*)(counted + 8));
					}
					WeakPtr_Destroy((boost.detail.variant.jw*)to);
					*(int*)((nint)to + 4) = counted;
				}
			}
			else
			{
				void* impl = *(void**)from;
				void* copy = ((delegate*<void*, void*>)(*(void***)impl)[3])(impl);
				void* old = *(void**)to;
				*(void**)to = copy;
				if (old != null)
				{
					((delegate*<void*, uint, void*>)(*(void***)old)[0])(old, 1u);
				}
			}
			return;
		}
		DestroyTrackedVariant((boost.VoidWeakPtrVariantAlt*)target);
		try
		{
			CopyConstructTrackedVariant((boost.VoidWeakPtrVariantAlt*)target, (boost.VoidWeakPtrVariantAlt*)source);
		}
		catch
		{
			*(int*)((nint)target + 4) = 0;
			*(int*)((nint)target + 8) = 0;
			*(int*)target = 0;
			throw;
		}
	}

	/// <summary>
	/// _Destroy_range for the 12-byte tracked variants.
	/// </summary>
	internal static unsafe void DestroyTrackedObjectsRange(boost.VoidWeakPtrVariant* _First, boost.VoidWeakPtrVariant* _Last, std.ViewerTrackedObjectAllocator* _Al, std._Nonscalar_ptr_iterator_tag category)
	{
		for (; (nint)_First != (nint)_Last; _First = (boost.VoidWeakPtrVariant*)((nint)_First + 12))
		{
			DestroyTrackedVariant((boost.VoidWeakPtrVariantAlt*)_First);
		}
	}

	internal static unsafe void DestroyTrackedObjectsRange(int _First, int _Last, std.ViewerTrackedObjectAllocator* _Al, std._Nonscalar_ptr_iterator_tag category)
	{
		DestroyTrackedObjectsRange((boost.VoidWeakPtrVariant*)_First, (boost.VoidWeakPtrVariant*)_Last, _Al, category);
	}

	/// <summary>
	/// expired_weak_ptr_visitor on weak_ptr&lt;void&gt;: expired when no count block is left or its
	/// use count (+4) is zero.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsWeakPtrExpired(int internal_which, boost.detail.variant.ExpiredWeakPtrInvokeVisitor* visitor, void* storage, int t, boost.VoidWeakPtrVariant.has_fallback_type_ no_backup_flag, int step)
	{
		boost.detail.variant.jw* value = internal_which >= 0 ? CastToTracked(storage) : (boost.detail.variant.jw*)*(int*)CastToTrackedValue(storage);
		int counted = *(int*)((nint)value + 4);
		return counted == 0 || *(int*)(counted + 4) == 0;
	}

	/// <summary>
	/// expired_weak_ptr_visitor on foreign_void_weak_ptr: asks its implementation (virtual slot 2).
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsForeignWeakPtrExpired(int internal_which, boost.detail.variant.ExpiredWeakPtrInvokeVisitor* visitor, void* storage, int t, boost.VoidWeakPtrVariant.has_fallback_type_ no_backup_flag, int step)
	{
		boost.signals2.detail.foreign_void_weak_ptr* value = internal_which >= 0 ? CastToForeignWeakPtr(storage) : (boost.signals2.detail.foreign_void_weak_ptr*)*(int*)storage;
		void* impl = *(void**)value;
		return ((delegate*<void*, bool>)(*(void***)impl)[2])(impl);
	}

	/// <summary>
	/// slot_base::expired: true as soon as one tracked object has expired.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool SlotBase_Expired(boost.signals2.slot_base* slot)
	{
		boost.VoidWeakPtrVariant* end = (boost.VoidWeakPtrVariant*)*(int*)((nint)slot + 4);
		for (boost.VoidWeakPtrVariant* it = (boost.VoidWeakPtrVariant*)*(int*)slot; (nint)it != (nint)end; it = (boost.VoidWeakPtrVariant*)((nint)it + 12))
		{
			boost.detail.variant.ExpiredWeakPtrInvokeVisitor visitor = default;
			if (Visit(*(int*)it, Which(it), &visitor, (void*)((nint)it + 4), default(boost.mpl.FalseTag), default(boost.VoidWeakPtrVariant.has_fallback_type_), null, null))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// vector&lt;tracked variant&gt;::operator=.
	/// </summary>
	internal static unsafe std.ViewerTrackedObjectVector* TrackedObjectsVector_Assign(std.ViewerTrackedObjectVector* a, std.ViewerTrackedObjectVector* _Right)
	{
		if ((nint)a == (nint)_Right)
		{
			return a;
		}
		OrphanAllIterators((std._Container_base0*)a);
		std._Nonscalar_ptr_iterator_tag category = default;
		boost.VoidWeakPtrVariant* first = (boost.VoidWeakPtrVariant*)*(int*)a;
		boost.VoidWeakPtrVariant* last = (boost.VoidWeakPtrVariant*)*(int*)((nint)a + 4);
		boost.VoidWeakPtrVariant* rightFirst = (boost.VoidWeakPtrVariant*)*(int*)_Right;
		boost.VoidWeakPtrVariant* rightLast = (boost.VoidWeakPtrVariant*)*(int*)((nint)_Right + 4);
		uint rightSize = VectorSize(_Right);
		uint size = VectorSize(a);
		if (rightSize == 0u)
		{
			DestroyTrackedObjectsRange(first, last, (std.ViewerTrackedObjectAllocator*)((nint)a + 12), category);
			*(int*)((nint)a + 4) = (int)first;
			return a;
		}
		if (rightSize <= size)
		{
			for (uint i = 0u; i < rightSize; i++)
			{
				AssignTrackedVariant((boost.VoidWeakPtrVariant*)((nint)first + (nint)(i * 12u)), (boost.VoidWeakPtrVariant*)((nint)rightFirst + (nint)(i * 12u)));
			}
			boost.VoidWeakPtrVariant* newLast = (boost.VoidWeakPtrVariant*)((nint)first + (nint)(rightSize * 12u));
			DestroyTrackedObjectsRange(newLast, last, (std.ViewerTrackedObjectAllocator*)((nint)a + 12), category);
			*(int*)((nint)a + 4) = (int)newLast;
			return a;
		}
		uint capacity = (uint)((*(int*)((nint)a + 8) - *(int*)a) / 12);
		boost.VoidWeakPtrVariant* from = rightFirst;
		if (rightSize <= capacity)
		{
			for (uint i = 0u; i < size; i++)
			{
				AssignTrackedVariant((boost.VoidWeakPtrVariant*)((nint)first + (nint)(i * 12u)), (boost.VoidWeakPtrVariant*)((nint)rightFirst + (nint)(i * 12u)));
			}
			from = (boost.VoidWeakPtrVariant*)((nint)rightFirst + (nint)(size * 12u));
		}
		else
		{
			if (first != null)
			{
				DestroyTrackedObjectsRange(first, last, (std.ViewerTrackedObjectAllocator*)((nint)a + 12), category);
				DeallocateElements((std.ViewerTrackedObjectAllocator*)((nint)a + 12), first, capacity);
			}
			// _Buy: the vector is empty until the new buffer is in place.
			*(int*)a = 0;
			*(int*)((nint)a + 4) = 0;
			*(int*)((nint)a + 8) = 0;
			if (VectorMaxSize(a) < rightSize)
			{
				throw new InvalidOperationException("vector<T> too long");
			}
			first = AllocateElements((std.ViewerTrackedObjectAllocator*)((nint)a + 12), rightSize);
			*(int*)a = (int)first;
			*(int*)((nint)a + 4) = (int)first;
			*(int*)((nint)a + 8) = (int)first + (int)(rightSize * 12u);
		}
		// _Ucopy: copy-construct the rest behind the current end, undone if a copy throws.
		boost.VoidWeakPtrVariant* dest = (boost.VoidWeakPtrVariant*)*(int*)((nint)a + 4);
		boost.VoidWeakPtrVariant* next = dest;
		try
		{
			for (; (nint)from != (nint)rightLast; from = (boost.VoidWeakPtrVariant*)((nint)from + 12))
			{
				CopyConstructTrackedVariant((boost.VoidWeakPtrVariantAlt*)next, (boost.VoidWeakPtrVariantAlt*)from);
				next = (boost.VoidWeakPtrVariant*)((nint)next + 12);
			}
		}
		catch
		{
			DestroyTrackedObjectsRange(dest, next, (std.ViewerTrackedObjectAllocator*)((nint)a + 12), category);
			throw;
		}
		*(int*)((nint)a + 4) = (int)next;
		return a;
	}

	// ---- boost::function ----

	/// <summary>
	/// assign_to_own: takes f's vtable; its 20-byte functor buffer at +4 is copied bitwise when bit 0
	/// of the vtable word says so, else cloned by the manager (first vtable entry, clone_functor_tag 0).
	/// </summary>
	internal static unsafe void Function_AssignToOwn(boost.VoidSlotFunctionBase* a, boost.VoidSlotFunctionBase* f)
	{
		if (*(int*)f == 0)
		{
			return;
		}
		*(int*)a = *(int*)f;
		if (IsTriviallyCopyable((boost.function_base*)a))
		{
			memmove((void*)((nint)a + 4), (void*)((nint)f + 4), 20u);
		}
		else
		{
			boost.detail.function.FunctionVtable* vtable = GetFunctionVtable(a);
			((delegate*<void*, void*, int, void>)*(void**)vtable)((void*)((nint)f + 4), (void*)((nint)a + 4), 0);
		}
	}

	// ---- slot groups: map<group key, list iterator> (std.GroupMapTree, head at 4, size at 8) and
	// list<shared_ptr<connection body>> (std.ConnectionBodyList, head at 0, size at 4) ----

	/// <summary>
	/// _Ubound: the first node whose key orders after _Keyval, or the head.
	/// </summary>
	internal static unsafe std.GroupMapTreeNodes._Node* GroupMapTree_UpperBound(std.GroupMapTree* a, std.GroupKey* _Keyval)
	{
		std.GroupMapTreeNodes._Node* head = (std.GroupMapTreeNodes._Node*)*(int*)((nint)a + 4);
		std.GroupMapTreeNodes._Node* node = (std.GroupMapTreeNodes._Node*)*(int*)((nint)head + 4);
		std.GroupMapTreeNodes._Node* where = head;
		while (*(sbyte*)((nint)node + 29) == 0)
		{
			if (CompareKeysLess((boost.signals2.detail.GroupKeyLess*)a, _Keyval, GetNodeKeyFromNode(node)))
			{
				where = node;
				node = (std.GroupMapTreeNodes._Node*)*(int*)node;
			}
			else
			{
				node = (std.GroupMapTreeNodes._Node*)*(int*)((nint)node + 8);
			}
		}
		return where;
	}

	/// <summary>
	/// _Lbound: the first node whose key does not order before _Keyval, or the head.
	/// </summary>
	internal static unsafe std.GroupMapTreeNodes._Node* GroupMapTree_LowerBound(std.GroupMapTree* a, std.GroupKey* _Keyval)
	{
		std.GroupMapTreeNodes._Node* head = (std.GroupMapTreeNodes._Node*)*(int*)((nint)a + 4);
		std.GroupMapTreeNodes._Node* node = (std.GroupMapTreeNodes._Node*)*(int*)((nint)head + 4);
		std.GroupMapTreeNodes._Node* where = head;
		while (*(sbyte*)((nint)node + 29) == 0)
		{
			if (CompareKeysLess((boost.signals2.detail.GroupKeyLess*)a, GetNodeKeyFromNode(node), _Keyval))
			{
				node = (std.GroupMapTreeNodes._Node*)*(int*)((nint)node + 8);
			}
			else
			{
				where = node;
				node = (std.GroupMapTreeNodes._Node*)*(int*)node;
			}
		}
		return where;
	}

	/// <summary>
	/// clear: frees every node and points the head back at itself.
	/// </summary>
	internal static unsafe void ClearTree(std.GroupMapTree* a)
	{
		std.GroupMapTreeNodes._Node* head = (std.GroupMapTreeNodes._Node*)*(int*)((nint)a + 4);
		DestroyTree(a, (std.GroupMapTreeNodes._Node*)*(int*)((nint)head + 4));
		*(int*)((nint)head + 4) = (int)head;
		*(int*)head = (int)head;
		*(int*)((nint)head + 8) = (int)head;
		*(int*)((nint)a + 8) = 0;
	}

	/// <summary>
	/// ~_Tree: clears, then frees the head node (~_Tree_val).
	/// </summary>
	internal static unsafe void GroupMapTree_Destroy(std.GroupMapTree* a)
	{
		ClearTree(a);
		DeleteGroupMapHead((std.GroupMapTreeValue*)a);
	}

	/// <summary>
	/// _Tree::operator=: clears, then copies _Right's nodes with their colors and re-finds the
	/// leftmost and rightmost.
	/// </summary>
	internal static unsafe std.GroupMapTree* GroupMapTree_Assign(std.GroupMapTree* a, std.GroupMapTree* _Right)
	{
		if ((nint)a == (nint)_Right)
		{
			return a;
		}
		ClearTree(a);
		std.GroupMapTreeNodes._Node* head = (std.GroupMapTreeNodes._Node*)*(int*)((nint)a + 4);
		std.GroupMapTreeNodes._Node* rightHead = (std.GroupMapTreeNodes._Node*)*(int*)((nint)_Right + 4);
		std.GroupMapTreeNodes._Node* root = CopySubtree(a, (std.GroupMapTreeNodes._Node*)*(int*)((nint)rightHead + 4), head);
		*(int*)((nint)head + 4) = (int)root;
		*(int*)((nint)a + 8) = *(int*)((nint)_Right + 8);
		if (*(sbyte*)((nint)root + 29) == 0)
		{
			std.GroupMapTreeNodes._Node* node = root;
			while (*(sbyte*)(*(int*)node + 29) == 0)
			{
				node = (std.GroupMapTreeNodes._Node*)*(int*)node;
			}
			*(int*)head = (int)node;
			node = root;
			while (*(sbyte*)(*(int*)((nint)node + 8) + 29) == 0)
			{
				node = (std.GroupMapTreeNodes._Node*)*(int*)((nint)node + 8);
			}
			*(int*)((nint)head + 8) = (int)node;
		}
		else
		{
			*(int*)head = (int)head;
			*(int*)((nint)head + 8) = (int)head;
		}
		return a;
	}

	/// <summary>
	/// _Copy(_Rootnode, _Wherenode): copies a subtree under the new parent; a copy that throws frees
	/// what it built.
	/// </summary>
	internal static unsafe std.GroupMapTreeNodes._Node* CopySubtree(std.GroupMapTree* a, std.GroupMapTreeNodes._Node* _Rootnode, std.GroupMapTreeNodes._Node* _Wherenode)
	{
		std.GroupMapTreeNodes._Node* head = (std.GroupMapTreeNodes._Node*)*(int*)((nint)a + 4);
		std.GroupMapTreeNodes._Node* newRoot = head;
		if (*(sbyte*)((nint)_Rootnode + 29) == 0)
		{
			// _Buynode: links to the head, the key and list iterator copied, color kept.
			std.GroupMapTreeNodes._Node* node = AllocateNodes((std.GroupMapNodeAllocator*)a, 1u);
			*(int*)node = (int)head;
			*(int*)((nint)node + 4) = (int)_Wherenode;
			*(int*)((nint)node + 8) = (int)head;
			InitKeyValueFrom(GetNodeKeyFromNode(node), GetNodeKeyFromNode(_Rootnode));
			*(int*)((nint)node + 24) = *(int*)((nint)_Rootnode + 24);
			*(sbyte*)((nint)node + 28) = *(sbyte*)((nint)_Rootnode + 28);
			*(sbyte*)((nint)node + 29) = 0;
			newRoot = node;
			try
			{
				*(int*)node = (int)CopySubtree(a, (std.GroupMapTreeNodes._Node*)*(int*)_Rootnode, node);
				*(int*)((nint)node + 8) = (int)CopySubtree(a, (std.GroupMapTreeNodes._Node*)*(int*)((nint)_Rootnode + 8), node);
			}
			catch
			{
				DestroyTree(a, newRoot);
				throw;
			}
		}
		return newRoot;
	}

	/// <summary>
	/// list::clear: unlinks all nodes, releasing each connection body's shared count (+12 in the
	/// node) before freeing the node.
	/// </summary>
	internal static unsafe void ConnectionBodyList_FreeNodes(std.ConnectionBodyList* a)
	{
		std.eo._Node* head = (std.eo._Node*)*(int*)a;
		std.eo._Node* node = (std.eo._Node*)*(int*)head;
		*(int*)head = (int)head;
		*(int*)((nint)head + 4) = (int)head;
		*(int*)((nint)a + 4) = 0;
		while ((nint)node != (nint)head)
		{
			std.eo._Node* next = (std.eo._Node*)*(int*)node;
			SharedCount_Destroy((boost.detail.shared_count*)((nint)node + 12));
			delete(node);
			node = next;
		}
	}

	internal static unsafe std.GroupMapIteratorBase* ConstructGroupMapIteratorBase(std.GroupMapIteratorBase* a)
	{
		return ClearGroupMapIteratorBase(a);
	}

	// ---- registration and boost.format ----

	/// <summary>
	/// ~RegInfo: its two narrow strings, the second (at +28) first.
	/// </summary>
	internal static unsafe void RegInfo_Destroy(RegInfo* a)
	{
		ReleaseString((std.NarrowString*)((nint)a + 28));
		ReleaseString((std.NarrowString*)a);
	}

	/// <summary>
	/// ~format_item for the 120-byte items of the format vector.
	/// </summary>
	internal static unsafe void CharFormatItem_Destroy(boost.io.detail.CharFormatItem* a)
	{
		FormatItem_Destroy((boost.io.detail.format_item_t*)a);
	}
}
