/*
 * Manages native vectors, iterators and small wrappers by reading and writing raw byte offsets.
 * Each vector keeps its allocator at +8 and its first, last and end-of-storage pointers at +12,
 * +16 and +20. The AllocateStorage routines set up those pointers, the Tidy routines destroy the
 * elements and free the block, and the Size and Capacity helpers divide pointer differences by the
 * element size: 12 bytes for tracked objects and 40 for activity IDs. Checked iterators are tied
 * to their container through IteratorBaseAux_SetContainer and keep their position at +4. The range
 * checks call _invalid_parameter_noinfo when a position falls outside the container. The rest is
 * GCHandle wrappers that let native memory hold SqlCe objects, optional-value accessors, foreach
 * trait stubs, deque iterators that use a logical offset, and one insert into the Version table.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.SqlServerCe;
using boost;
using boost.signals2.detail;

internal partial class Module1
{
	/// <summary>
	/// Copies the single leading byte of the source guard into the destination, then passes the
	/// source to RecorderScopeGuard_Dismiss. The byte is read before the dismiss call, so the copy
	/// holds the source's state from before that call.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost.multi_index.detail.scope_guard_impl_base* ScopeGuard_CopyConstruct(boost.multi_index.detail.scope_guard_impl_base* a, boost.multi_index.detail.scope_guard_impl_base* other)
	{
		*(byte*)a = *(byte*)other;
		RecorderScopeGuard_Dismiss(other);
		return a;
	}

	/// <summary>
	/// Format errors are torn down as plain std.exception objects, because nothing beyond the
	/// exception base is destroyed here.
	/// </summary>
	internal static unsafe void FormatError_Destroy(boost.io.format_error* a)
	{
		Exception_Destroy((std.exception*)a);
	}

	/// <summary>
	/// The destruction chain runs from bad_format_string to format_error to std.exception, each
	/// step only reinterpreting the pointer.
	/// </summary>
	internal static unsafe void BadFormatString_Destroy(boost.io.bad_format_string* a)
	{
		FormatError_Destroy((boost.io.format_error*)a);
	}

	/// <summary>
	/// Returns its argument unchanged. The functions from here down to eqy do the same for their
	/// own pointer types.
	/// </summary>
	internal static unsafe boost.vc* eqq(boost.vc* a)
	{
		return a;
	}

	internal static unsafe boost.vd* eqr(boost.vd* a)
	{
		return a;
	}

	internal static unsafe boost.ve* eqs(boost.ve* a)
	{
		return a;
	}

	internal static unsafe boost.vf* eqt(boost.vf* a)
	{
		return a;
	}

	internal static unsafe boost.vg* equ(boost.vg* a)
	{
		return a;
	}

	internal static unsafe boost.vh* eqv(boost.vh* a)
	{
		return a;
	}

	internal static unsafe boost.vi* eqw(boost.vi* a)
	{
		return a;
	}

	internal static unsafe boost.vj* eqx(boost.vj* a)
	{
		return a;
	}

	internal static unsafe boost.vk* eqy(boost.vk* a)
	{
		return a;
	}

	/// <summary>
	/// Reinterprets the pointer and hands it to ContainerBaseAuxAlloc_Destroy, which does all of
	/// the work.
	/// </summary>
	internal static unsafe void era(std.vn* a)
	{
		ContainerBaseAuxAlloc_Destroy((std.vq*)a);
	}

	/// <summary>
	/// Builds iterator b at the first element (+12) and registers the vector as its container so
	/// that later checks can see the bounds. It returns b so the call can be used as an expression.
	/// </summary>
	internal static unsafe std.TrackedObjectIterator* TrackedObjectsVector_Begin(std.TrackedObjectVector* a, std.TrackedObjectIterator* b)
	{
		TrackedObjectsIterator_Construct(b, *(boost.VoidWeakPtrVariantAlt**)((nint)a + 12), (std._Container_base_aux*)a);
		return b;
	}

	/// <summary>
	/// The end iterator points one past the last element (+16). The constructor accepts this
	/// position because its upper bound check is inclusive.
	/// </summary>
	internal static unsafe std.TrackedObjectIterator* TrackedObjectsVector_End(std.TrackedObjectVector* a, std.TrackedObjectIterator* b)
	{
		TrackedObjectsIterator_Construct(b, *(boost.VoidWeakPtrVariantAlt**)((nint)a + 16), (std._Container_base_aux*)a);
		return b;
	}

	/// <summary>
	/// Byte distance from first to last, divided by the 12-byte element size. For example, first
	/// 0x1000 and last 0x1024 give 36 / 12 = 3. Zeroed pointers give 0.
	/// </summary>
	internal static unsafe uint TrackedObjectsVector_Size(std.TrackedObjectVector* a)
	{
		return (uint)((*(int*)((nint)a + 16) - *(int*)((nint)a + 12)) / 12);
	}

	/// <summary>
	/// The three pointers are cleared first, so an early return leaves the vector in the empty
	/// state that Tidy and Size expect.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe System.Boolean TrackedObjectsVector_AllocateStorage(std.TrackedObjectVector* a, uint _Capacity)
	{
		*(boost.VoidWeakPtrVariantAlt**)((nint)a + 12) = (boost.VoidWeakPtrVariantAlt*)0;
		*(boost.VoidWeakPtrVariantAlt**)((nint)a + 16) = (boost.VoidWeakPtrVariantAlt*)0;
		*(boost.VoidWeakPtrVariantAlt**)((nint)a + 20) = (boost.VoidWeakPtrVariantAlt*)0;
		// A zero capacity allocates nothing and reports false, which leaves the vector empty.
		if (_Capacity == 0)
			return false;

		// Capacity is checked against the allocator's fixed maximum before allocating. On success
		// first and last both start at the block, and end is block + capacity * 12; capacity 4 at
		// 0x2000 gives end 0x2030.
		if (TrackedObjectsVector_MaxSize(a) < _Capacity)
			ThrowTrackedObjectVectorTooLong();
		else
		{
			*(boost.VoidWeakPtrVariantAlt**)((nint)a + 12) = TrackedObjectAllocator_Allocate((std.TrackedObjectAllocator*)((nint)a + 8), _Capacity);
			*(boost.VoidWeakPtrVariantAlt**)((nint)a + 16) = *(boost.VoidWeakPtrVariantAlt**)((nint)a + 12);
			*(boost.VoidWeakPtrVariantAlt**)((nint)a + 20) = (boost.VoidWeakPtrVariantAlt*)((nint)(*(boost.VoidWeakPtrVariantAlt**)((nint)a + 12)) + (int)_Capacity * 12);
		}
		return true;
	}

	/// <summary>
	/// Releases the storage only when the first pointer is set: elements in [first, last) are
	/// destroyed before the block is deallocated, because they live inside it. The capacity passed
	/// to Deallocate is (end - first) / 12. All pointers are then zeroed, so a second call finds a
	/// null first pointer and only rewrites zeros.
	/// </summary>
	internal static unsafe void TrackedObjectsVector_Tidy(std.TrackedObjectVector* a)
	{
		if (*(boost.VoidWeakPtrVariantAlt**)((nint)a + 12) != (boost.VoidWeakPtrVariantAlt*)0)
		{
			TrackedObjectsVector_DestroyRange(a, *(boost.VoidWeakPtrVariantAlt**)((nint)a + 12), *(boost.VoidWeakPtrVariantAlt**)((nint)a + 16));
			TrackedObjectAllocator_Deallocate((std.TrackedObjectAllocator*)((nint)a + 8), *(boost.VoidWeakPtrVariantAlt**)((nint)a + 12), (uint)((*(int*)((nint)a + 20) - *(int*)((nint)a + 12)) / 12));
		}
		*(boost.VoidWeakPtrVariantAlt**)((nint)a + 12) = (boost.VoidWeakPtrVariantAlt*)0;
		*(boost.VoidWeakPtrVariantAlt**)((nint)a + 16) = (boost.VoidWeakPtrVariantAlt*)0;
		*(boost.VoidWeakPtrVariantAlt**)((nint)a + 20) = (boost.VoidWeakPtrVariantAlt*)0;
	}

	/// <summary>
	/// The allocator carries no state, so copying it writes nothing and returns the destination.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.TrackedObjectAllocator* TrackedObjectAllocator_CopyConstruct(std.TrackedObjectAllocator* a, std.TrackedObjectAllocator* b)
	{
		return a;
	}

	/// <summary>
	/// The vector's limit is whatever the allocator stored at +8 reports.
	/// </summary>
	internal static unsafe uint TrackedObjectsVector_MaxSize(std.TrackedObjectVector* a)
	{
		return TrackedObjectAllocator_MaxSize((std.TrackedObjectAllocator*)((nint)a + 8));
	}

	/// <summary>
	/// Destroys [_First, _Last) through the vector's own allocator at +8.
	/// </summary>
	internal static unsafe void TrackedObjectsVector_DestroyRange(std.TrackedObjectVector* a, boost.VoidWeakPtrVariantAlt* _First, boost.VoidWeakPtrVariantAlt* _Last)
	{
		DestroyTrackedObjectsRange(_First, _Last, (std.TrackedObjectAllocator*)((nint)a + 8));
	}

	/// <summary>
	/// Rejects a null container or a pointer outside [first, last]. Equality with last is allowed,
	/// so end iterators pass. After the check the container link and the raw element pointer (+4)
	/// are stored.
	/// </summary>
	internal static unsafe std.TrackedObjectIterator* TrackedObjectsIterator_Construct(std.TrackedObjectIterator* a, boost.VoidWeakPtrVariantAlt* _Ptr, std._Container_base_aux* _Pvector)
	{
		CheckedIteratorBase_Construct((std.TrackedObjectIteratorBase*)a);
		if (_Pvector == (std._Container_base_aux*)0
		|| (std.TrackedObjectVector*)(*(int*)((nint)_Pvector + 12)) > (std.TrackedObjectVector*)_Ptr
		|| (std.TrackedObjectVector*)_Ptr > (std.TrackedObjectVector*)(*(int*)((nint)_Pvector + 16)))
			_invalid_parameter_noinfo();

		IteratorBaseAux_SetContainer((std._Iterator_base_aux*)a, _Pvector);
		*(boost.VoidWeakPtrVariantAlt**)((nint)a + 4) = _Ptr;
		return a;
	}

	/// <summary>
	/// Both CheckedIteratorBase_Construct overloads end in IteratorBaseAux_Construct, which
	/// prepares the container link before it is set.
	/// </summary>
	internal static unsafe std.TrackedObjectIteratorBase* CheckedIteratorBase_Construct(std.TrackedObjectIteratorBase* a)
	{
		CheckedIteratorBase_Construct((std.vs*)a);
		return a;
	}

	internal static unsafe std.vs* CheckedIteratorBase_Construct(std.vs* a)
	{
		IteratorBaseAux_Construct((std._Iterator_base_aux*)a);
		return a;
	}

	/// <summary>
	/// Returns a fixed element count. The conditional only guards against a zero count, so with
	/// this positive constant the result is the constant itself. AllocateStorage compares requested
	/// capacities against it.
	/// </summary>
	internal static unsafe uint TrackedObjectAllocator_MaxSize(std.TrackedObjectAllocator* a)
	{
		uint count = 357913941;
		return (0 < count) ? count : 1;
	}

	/// <summary>
	/// Copies [_First, _Last) into raw storage at _Ptr using the vector's allocator. The result
	/// comes from UninitializedCopyTrackedObjects.
	/// </summary>
	internal static unsafe boost.VoidWeakPtrVariantAlt* TrackedObjectsVector_UninitializedCopy(std.TrackedObjectVector* a, std.TrackedObjectIterator _First, std.TrackedObjectIterator _Last, boost.VoidWeakPtrVariantAlt* _Ptr)
	{
		return UninitializedCopyTrackedObjects(_First, _Last, _Ptr, (std.TrackedObjectAllocator*)((nint)a + 8));
	}

	/// <summary>
	/// Both this overload and the AnyPointer_Construct overloads below ignore their second argument
	/// and only return the object being built.
	/// </summary>
	internal static unsafe std.eo* AuxContAllocator_Construct(std.eo* a, std.TrackedObjectAllocator* b)
	{
		return a;
	}

	internal static unsafe boost.detail.sp_any_pointer* AnyPointer_Construct(boost.detail.sp_any_pointer* a, boost.pb* b)
	{
		return a;
	}

	internal static unsafe boost.detail.sp_any_pointer* AnyPointer_Construct(boost.detail.sp_any_pointer* a, System.Int32* b)
	{
		return a;
	}

	/// <summary>
	/// Walks from _First in 12-byte strides, destroying each element through the allocator. _Last
	/// is exclusive, and an empty range does nothing. _Last must be reachable from _First in whole
	/// 12-byte steps, or the loop does not stop at it.
	/// </summary>
	internal static unsafe void DestroyTrackedObjectsRange(boost.VoidWeakPtrVariantAlt* _First, boost.VoidWeakPtrVariantAlt* _Last, std.TrackedObjectAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		while (_First != _Last)
		{
			TrackedObjectAllocator_Destroy(_Al, _First);
			_First = (boost.VoidWeakPtrVariantAlt*)((nint)_First + 12);
		}
	}

	/// <summary>
	/// Copy-constructs *_Val into the raw slot at _Ptr. The allocator argument is not used.
	/// </summary>
	internal static unsafe void TrackedObjectAllocator_Construct(std.TrackedObjectAllocator* a, boost.VoidWeakPtrVariantAlt* _Ptr, boost.VoidWeakPtrVariantAlt* _Val)
	{
		CopyConstructTrackedVariant(_Ptr, _Val);
	}

	internal static unsafe void TrackedObjectAllocator_Destroy(std.TrackedObjectAllocator* a, boost.VoidWeakPtrVariantAlt* _Ptr)
	{
		DestroyTrackedVariant(_Ptr);
	}

	/// <summary>
	/// Frees the int held at +12 through CheckedDelete.
	/// </summary>
	internal static unsafe void CountedPointer_Dispose(boost.detail.vz* a)
	{
		CheckedDelete(*(int**)((nint)a + 12));
	}

	/// <summary>
	/// Returns null for every requested type, so no deleter is exposed.
	/// </summary>
	internal static unsafe void* CountedPointer_GetDeleter(boost.detail.vz* a, type_info* b)
	{
		return (void*)0;
	}

	internal static unsafe void CountedPointer_Destroy(boost.detail.vz* a)
	{
		CountedBase_Destroy((boost.detail.sp_counted_base*)a);
	}

	internal static unsafe void CheckedDelete(System.Int32* x)
	{
		delete(x);
	}

	/// <summary>
	/// Supplies the tag that selects the tagged overload. That overload returns the raw pointer at
	/// +4 without any container or range check.
	/// </summary>
	internal static unsafe boost.VoidWeakPtrVariantAlt* TrackedObjectsIterator_Unchecked(std.TrackedObjectIterator* _It)
	{
		std._Different_checked_iterator_base_type_tag tag = default(std._Different_checked_iterator_base_type_tag);
		return TrackedObjectsIterator_UncheckedTagged(_It, tag);
	}

	/// <summary>
	/// Returns the non-scalar tag, whose type selects the element-by-element
	/// DestroyTrackedObjectsRange overload rather than a bulk path.
	/// </summary>
	internal static unsafe std._Nonscalar_ptr_iterator_tag TrackedObjectsIterator_PointerCategory(std.TrackedObjectIterator* a, boost.VoidWeakPtrVariantAlt** b)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	internal static unsafe boost.VoidWeakPtrVariantAlt* TrackedObjectsIterator_UncheckedTagged(std.TrackedObjectIterator* _It, std._Different_checked_iterator_base_type_tag __unnamed001)
	{
		return TrackedObjectsIterator_ElementPointer(_It);
	}

	internal static unsafe boost.VoidWeakPtrVariantAlt* TrackedObjectsIterator_ElementPointer(std.TrackedObjectIterator* a)
	{
		return *(boost.VoidWeakPtrVariantAlt**)((nint)a + 4);
	}

	/// <summary>
	/// The copy does not read b: only the destination's leading int is zeroed, so the copy starts
	/// out holding nothing. The three overloads below behave the same way.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost.detail.variant.su* BackupHolder_CopyConstruct(boost.detail.variant.su* a, boost.detail.variant.su* b)
	{
		*(System.Int32*)a = 0;
		return a;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost.detail.variant.sw* BackupHolder_CopyConstruct(boost.detail.variant.sw* a, boost.detail.variant.sw* b)
	{
		*(System.Int32*)a = 0;
		return a;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost.detail.variant.si* BackupHolder_CopyConstruct(boost.detail.variant.si* a, boost.detail.variant.si* b)
	{
		*(System.Int32*)a = 0;
		return a;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost.detail.variant.sj* BackupHolder_CopyConstruct(boost.detail.variant.sj* a, boost.detail.variant.sj* b)
	{
		*(System.Int32*)a = 0;
		return a;
	}

	/// <summary>
	/// The controller's Storage object sits at +4, and writes are forwarded to it unchanged.
	/// </summary>
	internal static unsafe void StorageController_WriteActivity(StorageController* b, UserActivity* a)
	{
		Storage_WriteActivity((Storage*)((nint)b + 4), a);
	}

	/// <summary>
	/// Forwards the lookup to the Storage at +4 and returns its ID unchanged.
	/// </summary>
	internal static unsafe uint StorageController_GetEnvironmentId(StorageController* a, EnvironmentInfo* e)
	{
		return Storage_GetEnvironmentId((Storage*)((nint)a + 4), e);
	}

	/// <summary>
	/// Adds one row to the Version table through a parameterized insert. The connection must
	/// already be open. Any SqlCe error propagates to the caller, and the using block disposes the
	/// command even when it does.
	/// </summary>
	internal static void InsertDatabaseVersionRow(SqlCeConnection connection, uint db_version)
	{
		String text = "INSERT INTO Version (Version) Values(@version);";
		using (SqlCeCommand command = new SqlCeCommand(text, connection))
		{
			SqlCeParameter param;

			// add version param
			param = new SqlCeParameter("@version", System.Data.SqlDbType.Int);
			// The value is typed as Int, so the unsigned version is sent as a 32-bit integer
			// column.
			param.Value = db_version;
			command.Parameters.Add(param);

			// The affected-row count is discarded, since a single insert is expected.
			command.ExecuteNonQuery();
		}
	}

	/// <summary>
	/// These four Get functions return the stored value through their base helpers and do not check
	/// whether a value is present.
	/// </summary>
	internal static unsafe ProjectInfo* ProjectOptionalGet(boost.OptionalProjectInfo* a)
	{
		return ProjectBaseGet((boost.optional_detail.np*)a);
	}

	internal static unsafe DocumentInfo* DocumentOptionalGet(boost.OptionalDocumentInfo* a)
	{
		return DocumentBaseGet((boost.optional_detail.nq*)a);
	}

	internal static unsafe SolutionInfo* SolutionOptionalGet(boost.OptionalSolutionInfo* a)
	{
		return SolutionBaseGet((boost.optional_detail.nr*)a);
	}

	internal static unsafe WindowInfo* WindowOptionalGet(boost.ni* a)
	{
		return WindowBaseGet((boost.optional_detail.OptionalWindowInfoBase*)a);
	}

	internal static unsafe msclr.tz* ConnectionAutoHandle_Construct(msclr.tz* a, SqlCeConnection _ptr)
	{
		// The connection is held by a normal (not pinned) GCHandle, stored as an IntPtr so native
		// memory can refer to the managed object. Every handle allocated this way needs its own
		// Free.
		IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(_ptr));
		*(IntPtr*)a = handle;
		return a;
	}

	/// <summary>
	/// Get and Access are identical: both read the connection back through ConnectionHandle_Get.
	/// </summary>
	internal static unsafe SqlCeConnection ConnectionAutoHandle_Get(msclr.tz* a)
	{
		return ConnectionHandle_Get((uf*)a);
	}

	internal static unsafe SqlCeConnection ConnectionAutoHandle_Access(msclr.tz* a)
	{
		return ConnectionHandle_Get((uf*)a);
	}

	/// <summary>
	/// Uses the same GCHandle scheme as ConnectionAutoHandle_Construct, applied to a command.
	/// </summary>
	internal static unsafe msclr.ua* CommandAutoHandle_Construct(msclr.ua* a, SqlCeCommand _ptr)
	{
		IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(_ptr));
		*(IntPtr*)a = handle;
		return a;
	}

	internal static unsafe SqlCeCommand CommandAutoHandle_Get(msclr.ua* a)
	{
		return CommandHandle_Get((ug*)a);
	}

	/// <summary>
	/// Reinterprets the probe as the vector pointer it wraps.
	/// </summary>
	internal static unsafe std.WideStringVector* evu(boost.foreach_detail_.RecorderWideStringsRvalueProbe* a)
	{
		return (std.WideStringVector*)a;
	}

	internal static unsafe DocumentInfo* DocumentOptionalDereference(boost.optional_detail.nq* a)
	{
		return DocumentBaseGet(a);
	}

	internal static unsafe WindowInfo* WindowOptionalDereference(boost.optional_detail.OptionalWindowInfoBase* a)
	{
		return WindowBaseGet(a);
	}

	/// <summary>
	/// This is the handle form that ConnectionAutoHandle_Get reads back. It stores a GCHandle
	/// IntPtr at offset 0.
	/// </summary>
	internal static unsafe uf* ConnectionHandle_Construct(uf* a, SqlCeConnection t)
	{
		IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		*(IntPtr*)a = handle;
		return a;
	}

	internal static unsafe ug* CommandHandle_Construct(ug* a, SqlCeCommand t)
	{
		IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		*(IntPtr*)a = handle;
		return a;
	}

	internal static unsafe uint ActivityIdsVector_Capacity(std.RecorderActivityIdsVector* a)
	{
		// A null first pointer means an empty vector, so the capacity is 0 without reading the other
		// pointers. Each UserActivityIDs entry takes 40 bytes.
		return *(UserActivityIDs**)((nint)a + 12) != (UserActivityIDs*)0 ? (uint)((*(int*)((nint)a + 20) - *(int*)((nint)a + 12)) / 40) : 0;
	}

	/// <summary>
	/// _Ptr is read from the same first pointer it is compared against, so the check fails only
	/// when first lies after last. The iterator then records the vector and the pointer.
	/// </summary>
	internal static unsafe std.xu* ActivityIdsVector_Begin(std.RecorderActivityIdsVector* a, std.xu* b)
	{
		UserActivityIDs* _Ptr = *(UserActivityIDs**)((nint)a + 12);
		IteratorBaseAux_Construct((std._Iterator_base_aux*)b);

		if (_Ptr < *(UserActivityIDs**)((nint)a + 12) || *(UserActivityIDs**)((nint)a + 16) < _Ptr)
			_invalid_parameter_noinfo();
		IteratorBaseAux_SetContainer((std._Iterator_base_aux*)b, (std._Container_base_aux*)a);
		*(UserActivityIDs**)((nint)b + 4) = _Ptr;
		return b;
	}

	/// <summary>
	/// The end iterator points at last (+16). It passes the check whenever first &lt;= last.
	/// </summary>
	internal static unsafe std.yn* ActivityIdsVector_End(std.RecorderActivityIdsVector* a, std.yn* b)
	{
		UserActivityIDs* _Ptr = *(UserActivityIDs**)((nint)a + 16);
		IteratorBaseAux_Construct((std._Iterator_base_aux*)b);

		if (_Ptr < *(UserActivityIDs**)((nint)a + 12) || *(UserActivityIDs**)((nint)a + 16) < _Ptr)
			_invalid_parameter_noinfo();
		IteratorBaseAux_SetContainer((std._Iterator_base_aux*)b, (std._Container_base_aux*)a);
		*(UserActivityIDs**)((nint)b + 4) = _Ptr;
		return b;
	}

	internal static unsafe std.xu* ActivityIdsVector_End(std.RecorderActivityIdsVector* a, std.xu* b)
	{
		UserActivityIDs* _Ptr = *(UserActivityIDs**)((nint)a + 16);
		IteratorBaseAux_Construct((std._Iterator_base_aux*)b);

		if (_Ptr < *(UserActivityIDs**)((nint)a + 12) || *(UserActivityIDs**)((nint)a + 16) < _Ptr)
			_invalid_parameter_noinfo();
		IteratorBaseAux_SetContainer((std._Iterator_base_aux*)b, (std._Container_base_aux*)a);
		*(UserActivityIDs**)((nint)b + 4) = _Ptr;
		return b;
	}

	internal static unsafe uint ActivityIdsVector_Size(std.RecorderActivityIdsVector* a)
	{
		// Unlike the capacity read above, this does not check for null. Both pointers are zero after a
		// reset, which gives 0.
		return (uint)((*(int*)((nint)a + 16) - *(int*)((nint)a + 12)) / 40);
	}

	/// <summary>
	/// As with tracked objects, the pointers are cleared first. A zero capacity returns false, and
	/// capacities over the fixed limit go to ThrowActivityIdsVectorTooLong.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe System.Boolean ActivityIdsVector_AllocateStorage(std.RecorderActivityIdsVector* a, uint _Capacity)
	{
		*(UserActivityIDs**)((nint)a + 12) = (UserActivityIDs*)0;
		*(UserActivityIDs**)((nint)a + 16) = (UserActivityIDs*)0;
		*(UserActivityIDs**)((nint)a + 20) = (UserActivityIDs*)0;

		if (_Capacity == 0)
			return false;

		if (!(_Capacity <= 107374182))
			ThrowActivityIdsVectorTooLong();

		// end = first + capacity * 40; capacity 3 at 0x4000 gives 0x4078.
		UserActivityIDs* ptr = ActivityIdsAllocator_Allocate((std.RecorderActivityIdsAllocator*)((nint)a + 8), _Capacity);
		*(UserActivityIDs**)((nint)a + 12) = ptr;
		*(UserActivityIDs**)((nint)a + 16) = ptr;
		*(UserActivityIDs**)((nint)a + 20) = (UserActivityIDs*)((nint)(_Capacity * 40) + *(int*)((nint)a + 12));
		return true;
	}

	/// <summary>
	/// Elements in [first, last) are destroyed before the block itself is freed with delete. The
	/// three pointer fields are then zeroed so that Size and Capacity read 0.
	/// </summary>
	internal static unsafe void ActivityIdsVector_Tidy(std.RecorderActivityIdsVector* a)
	{
		if (*(UserActivityIDs**)((nint)a + 12) != (UserActivityIDs*)0)
		{
			std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
			DestroyActivityIdsRange(*(UserActivityIDs**)((nint)a + 12), *(UserActivityIDs**)((nint)a + 16), (std.RecorderActivityIdsAllocator*)((nint)a + 8), tag);
			delete(*(UserActivityIDs**)((nint)a + 12));
		}

		*(int*)((nint)a + 12) = 0;
		*(int*)((nint)a + 16) = 0;
		*(int*)((nint)a + 20) = 0;
	}

	/// <summary>
	/// The activity-ID allocator has no state, so both initializers just return it.
	/// </summary>
	internal static unsafe std.RecorderActivityIdsAllocator* ActivityIdsAllocator_Initialize(std.RecorderActivityIdsAllocator* a)
	{
		return a;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.RecorderActivityIdsAllocator* ActivityIdsAllocator_Initialize(std.RecorderActivityIdsAllocator* a, std.RecorderActivityIdsAllocator* b)
	{
		return a;
	}

	/// <summary>
	/// Both cast helpers return p unchanged. The tag argument only picks the overload.
	/// </summary>
	internal static unsafe DocumentInfo* DocumentCastPtrConst(boost.optional_detail.nq* a, DocumentInfo* p, boost.mpl.FalseTagAlt __unnamed001)
	{
		return p;
	}

	internal static unsafe WindowInfo* WindowCastRef(boost.optional_detail.OptionalWindowInfoBase* a, WindowInfo* p, boost.mpl.FalseTagAlt __unnamed001)
	{
		return p;
	}

	/// <summary>
	/// The deque counts its elements at +28, so emptiness is a zero count.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe System.Boolean StringDeque_IsEmpty(std.WideStringDeque* a)
	{
		return *(int*)((nint)a + 28) == 0;
	}

	/// <summary>
	/// The count is ignored, because the whole block goes to delete.
	/// </summary>
	internal static unsafe void StringDequeMapAllocator_Deallocate(std.yp* a, std.RecorderWideString** _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Pointer elements need no teardown, so this does nothing.
	/// </summary>
	internal static unsafe void StringDequeMapAllocator_Destroy(std.yp* a, std.RecorderWideString** _Ptr)
	{
	}

	/// <summary>
	/// This is the yn form of the xu Begin above and has the same checks.
	/// </summary>
	internal static unsafe std.yn* ActivityIdsVector_Begin(std.RecorderActivityIdsVector* a, std.yn* b)
	{
		UserActivityIDs* _Ptr = *(UserActivityIDs**)((nint)a + 12);
		IteratorBaseAux_Construct((std._Iterator_base_aux*)b);

		if (_Ptr < *(UserActivityIDs**)((nint)a + 12) || *(UserActivityIDs**)((nint)a + 16) < _Ptr)
			_invalid_parameter_noinfo();
		IteratorBaseAux_SetContainer((std._Iterator_base_aux*)b, (std._Container_base_aux*)a);
		*(UserActivityIDs**)((nint)b + 4) = _Ptr;
		return b;
	}

	/// <summary>
	/// This limit equals the cap enforced in ActivityIdsVector_AllocateStorage.
	/// </summary>
	internal static unsafe uint ActivityIdsVector_MaxSize(std.RecorderActivityIdsVector* a)
	{
		return 107374182;
	}

	internal static unsafe void ActivityIdsVector_DestroyRange(std.RecorderActivityIdsVector* a, UserActivityIDs* _First, UserActivityIDs* _Last)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		DestroyActivityIdsRange(_First, _Last, (std.RecorderActivityIdsAllocator*)((nint)a + 8), tag);
	}

	internal static unsafe void ActivityIdsAllocator_Deallocate(std.RecorderActivityIdsAllocator* a, UserActivityIDs* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Requires a non-null container and a pointer within [first, last]. Last itself is allowed.
	/// </summary>
	internal static unsafe std.xu* ActivityIdsIterator_Construct(std.xu* a, UserActivityIDs* _Ptr, std._Container_base_aux* _Pvector)
	{
		IteratorBaseAux_Construct((std._Iterator_base_aux*)a);

		if (_Pvector == (std._Container_base_aux*)0
		|| (UserActivityIDs*)(*(int*)((nint)_Pvector + 12)) > _Ptr
		|| _Ptr > (UserActivityIDs*)(*(int*)((nint)_Pvector + 16)))
			_invalid_parameter_noinfo();
		IteratorBaseAux_SetContainer((std._Iterator_base_aux*)a, _Pvector);
		*(UserActivityIDs**)((nint)a + 4) = _Ptr;
		return a;
	}

	/// <summary>
	/// Both iterators must belong to the same container. The byte gap is divided by 40, so the
	/// result can be negative: 0x40A0 - 0x4000 = 160 bytes gives 4.
	/// </summary>
	internal static unsafe int ActivityIdsIterator_Difference(std.xu* a, std.xu* _Right)
	{
		if (!IteratorBaseAux_HasContainer((std._Iterator_base_aux*)a) || !IteratorBaseAux_SameContainer((std._Iterator_base_aux*)a, (std._Iterator_base_aux*)_Right))
			_invalid_parameter_noinfo();

		return (*(int*)((nint)a + 4) - *(int*)((nint)_Right + 4)) / 40;
	}

	internal static unsafe std.yn* ActivityIdsIterator_Construct(std.yn* a, UserActivityIDs* _Ptr, std._Container_base_aux* _Pvector)
	{
		IteratorBaseAux_Construct((std._Iterator_base_aux*)a);

		if (_Pvector == (std._Container_base_aux*)0
		|| (UserActivityIDs*)(*(int*)((nint)_Pvector + 12)) > _Ptr
		|| _Ptr > (UserActivityIDs*)(*(int*)((nint)_Pvector + 16)))
			_invalid_parameter_noinfo();
		IteratorBaseAux_SetContainer((std._Iterator_base_aux*)a, _Pvector);
		*(UserActivityIDs**)((nint)a + 4) = _Ptr;
		return a;
	}

	internal static unsafe std.yq* CheckedIteratorBase_Construct(std.yq* a)
	{
		IteratorBaseAux_Construct((std._Iterator_base_aux*)a);
		return a;
	}

	internal static unsafe std.yr* CheckedIteratorBase_Construct(std.yr* a)
	{
		IteratorBaseAux_Construct((std._Iterator_base_aux*)a);
		return a;
	}

	/// <summary>
	/// Reads the source's stored handle, looks up its target, and allocates a new GCHandle for that
	/// same object. Source and copy each own a separate handle, and each needs its own Free.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe LastFireTimeRoot* CopyLastFireTime(LastFireTimeRoot* a, LastFireTimeRoot* r)
	{
		IntPtr source = new IntPtr(*(Int32*)r);
		IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(((GCHandle)source).Target));
		*(IntPtr*)a = handle;
		return a;
	}

	/// <summary>
	/// The initialized flag is cleared first. The uint at +4 is copied only when rhs holds a value,
	/// so an empty rhs yields an empty copy.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost.OptionalUInt* OptionalUIntConstruct(boost.OptionalUInt* a, boost.OptionalUInt* rhs)
	{
		*(System.Boolean*)a = false;

		if (OptionalUIntBaseIsInitialized((boost.optional_detail.OptionalUIntBase*)rhs) != false)
			OptionalUIntBaseConstructValue((boost.optional_detail.OptionalUIntBase*)a, (uint*)((nint)rhs + 4));

		return a;
	}

	internal static unsafe uint ActivityIdsAllocator_MaxSize(std.RecorderActivityIdsAllocator* a)
	{
		return 107374182;
	}

	/// <summary>
	/// The step is computed in uint, so a negative _Off wraps. With 32-bit pointers, _Off = -1
	/// gives 0xFFFFFFD8, which moves the position back 40 bytes. The result must stay within
	/// [first, last], with last allowed, or _invalid_parameter_noinfo is called. From first + 80,
	/// _Off = -1 lands on first + 40 and passes.
	/// </summary>
	internal static unsafe std.yn* ActivityIdsIterator_Advance(std.yn* a, int _Off)
	{
		if (!IteratorBaseAux_HasContainer((std._Iterator_base_aux*)a))
			_invalid_parameter_noinfo();

		uint offset = (uint)_Off * 40;

		if ((uint)(*(int*)((nint)a + 4)) + offset > (uint)*(int*)((nint)IteratorBaseAux_GetContainer((std._Iterator_base_aux*)a) + 16)
		|| (uint)*(int*)((nint)a + 4) + offset < (uint)*(int*)((nint)IteratorBaseAux_GetContainer((std._Iterator_base_aux*)a) + 12))
			_invalid_parameter_noinfo();
		*(int*)((nint)a + 4) = *(int*)((nint)a + 4) + (int)offset;
		return a;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost.optional_detail.OptionalUIntBase* OptionalUIntBaseConstruct(boost.optional_detail.OptionalUIntBase* a, boost.optional_detail.OptionalUIntBase* rhs)
	{
		*(System.Boolean*)a = false;

		if (OptionalUIntBaseIsInitialized(rhs) != false)
			OptionalUIntBaseConstructValue(a, (uint*)((nint)rhs + 4));

		return a;
	}

	/// <summary>
	/// Returns a fixed limit on the deque's element count.
	/// </summary>
	internal static unsafe uint StringDeque_MaxSize(std.WideStringDeque* a)
	{
		return 153391689;
	}

	/// <summary>
	/// This xu form matches the yn Advance above, including the uint wraparound for negative
	/// offsets.
	/// </summary>
	internal static unsafe std.xu* ActivityIdsIterator_Advance(std.xu* a, int _Off)
	{
		if (!IteratorBaseAux_HasContainer((std._Iterator_base_aux*)a))
			_invalid_parameter_noinfo();

		uint offset = (uint)_Off * 40;

		if ((uint)(*(int*)((nint)a + 4)) + offset > (uint)*(int*)((nint)IteratorBaseAux_GetContainer((std._Iterator_base_aux*)a) + 16)
		|| (uint)*(int*)((nint)a + 4) + offset < (uint)*(int*)((nint)IteratorBaseAux_GetContainer((std._Iterator_base_aux*)a) + 12))
			_invalid_parameter_noinfo();
		*(int*)((nint)a + 4) = *(int*)((nint)a + 4) + (int)offset;
		return a;
	}

	/// <summary>
	/// Both accessors return the address of the value at +4 without checking the initialized flag.
	/// </summary>
	internal static unsafe uint* OptionalUIntGetObject(boost.optional_detail.OptionalUIntBase* a)
	{
		return (uint*)((nint)a + 4);
	}

	internal static unsafe System.UInt32* OptionalUIntGetObjectAlt(boost.optional_detail.OptionalUIntBase* a)
	{
		return (System.UInt32*)((nint)a + 4);
	}

	internal static unsafe uint* OptionalUIntCast(boost.optional_detail.OptionalUIntBase* a, uint* p, boost.mpl.FalseTagAlt __unnamed001)
	{
		return p;
	}

	/// <summary>
	/// The storage starts at the object's own address, so the object pointer is returned.
	/// </summary>
	internal static unsafe void* AlignedStorage_Address(boost.optional_detail.OptionalVoidResultBase* a)
	{
		return a;
	}

	/// <summary>
	/// These foreach trait helpers all return null pointers of different types. Only the type of
	/// each result matters, because it steers overload selection; nothing is dereferenced.
	/// </summary>
	internal static unsafe boost.RecorderWideStringsIsArray* Foreach_IsArray(std.WideStringVector* a)
	{
		return (boost.RecorderWideStringsIsArray*)0;
	}

	internal static unsafe boost.mpl.RecorderWideStringsNotArray* Foreach_Not(boost.RecorderWideStringsIsArray* a)
	{
		return (boost.mpl.RecorderWideStringsNotArray*)0;
	}

	internal static unsafe boost.mpl.FalseTagAlt* Foreach_IsRvalue(std.WideStringVector* a, int b)
	{
		return (boost.mpl.FalseTagAlt*)0;
	}

	internal static unsafe boost.mpl.RecorderWideStringsIsRvalue* Foreach_And(boost.mpl.RecorderWideStringsNotArray* a, boost.mpl.FalseTagAlt* b)
	{
		return (boost.mpl.RecorderWideStringsIsRvalue*)0;
	}

	internal static unsafe boost.@foreach.RecorderWideStringsIsNoncopyable* Foreach_IsNoncopyable(std.WideStringVector** a, boost_foreach_argument_dependent_lookup_hack b)
	{
		return (boost.@foreach.RecorderWideStringsIsNoncopyable*)0;
	}

	internal static unsafe boost.mpl.RecorderWideStringsNotNoncopyable* Foreach_Not(boost.@foreach.RecorderWideStringsIsNoncopyable* a)
	{
		return (boost.mpl.RecorderWideStringsNotNoncopyable*)0;
	}

	internal static unsafe boost.@foreach.RecorderWideStringsIsLightweightProxy* Foreach_IsLightweightProxy(std.WideStringVector** a, boost_foreach_argument_dependent_lookup_hack b)
	{
		return (boost.@foreach.RecorderWideStringsIsLightweightProxy*)0;
	}

	internal static unsafe boost.mpl.RecorderWideStringsCopyableProxy* Foreach_And(boost.mpl.RecorderWideStringsNotNoncopyable* a, boost.@foreach.RecorderWideStringsIsLightweightProxy* b)
	{
		return (boost.mpl.RecorderWideStringsCopyableProxy*)0;
	}

	internal static unsafe boost.mpl.RecorderWideStringsShouldCopy* Foreach_Or(boost.mpl.RecorderWideStringsIsRvalue* a, boost.mpl.RecorderWideStringsCopyableProxy* b)
	{
		return (boost.mpl.RecorderWideStringsShouldCopy*)0;
	}

	/// <summary>
	/// Stores the vector's address in the holder. The vector itself is not copied, so it must
	/// outlive the loop.
	/// </summary>
	internal static unsafe boost.foreach_detail_.RecorderWideStringsPointerAutoAny* Foreach_Contain(boost.foreach_detail_.RecorderWideStringsPointerAutoAny* a, std.WideStringVector* t, boost.mpl.FalseTagAlt* __unnamed001)
	{
		*(std.WideStringVector**)a = t;
		return a;
	}

	internal static unsafe boost.RecorderWideStringsIsConst* Foreach_IsConst(std.WideStringVector* a)
	{
		return (boost.RecorderWideStringsIsConst*)0;
	}

	internal static unsafe boost.foreach_detail_.zc* Foreach_EncodeType(std.WideStringVector* a, boost.mpl.FalseTagAlt* b)
	{
		return (boost.foreach_detail_.zc*)0;
	}

	/// <summary>
	/// Both iterators must share one container. The loop ends when their positions at +4 are equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe System.Boolean ForeachAtEnd(boost.foreach_detail_.auto_any_base* cur, boost.foreach_detail_.auto_any_base* end, boost.foreach_detail_.zc* __unnamed002)
	{
		if (!IteratorBaseAux_HasContainer((std._Iterator_base_aux*)cur) || !IteratorBaseAux_SameContainer((std._Iterator_base_aux*)cur, (std._Iterator_base_aux*)end))
			_invalid_parameter_noinfo();
		return *(boost.foreach_detail_.auto_any_base**)((nint)cur + 4) == *(boost.foreach_detail_.auto_any_base**)((nint)end + 4);
	}

	/// <summary>
	/// Refuses to step from a position at or past last (+16 of the container). Each step moves 28
	/// bytes, one wide-string element.
	/// </summary>
	internal static unsafe void ForeachAdvance(boost.foreach_detail_.auto_any_base* cur, boost.foreach_detail_.zc* __unnamed001)
	{
		if (!IteratorBaseAux_HasContainer((std._Iterator_base_aux*)cur))
			_invalid_parameter_noinfo();
		if ((uint)(*(int*)((nint)cur + 4)) >= (uint)(*(int*)((nint)IteratorBaseAux_GetContainer((std._Iterator_base_aux*)cur) + 16)))
			_invalid_parameter_noinfo();
		*(int*)((nint)cur + 4) = *(int*)((nint)cur + 4) + 28;
	}

	/// <summary>
	/// Checks the position the same way as the advance step, then returns the element address at
	/// +4.
	/// </summary>
	internal static unsafe std.RecorderWideString* ForeachCurrent(boost.foreach_detail_.auto_any_base* cur, boost.foreach_detail_.zc* __unnamed001)
	{
		if (!IteratorBaseAux_HasContainer((std._Iterator_base_aux*)cur))
			_invalid_parameter_noinfo();

		if ((uint)(*(int*)((nint)cur + 4)) >= (uint)(*(int*)((nint)IteratorBaseAux_GetContainer((std._Iterator_base_aux*)cur) + 16)))
			_invalid_parameter_noinfo();

		return *(std.RecorderWideString**)((nint)cur + 4);
	}

	internal static unsafe void DestroyMapPointer(std.RecorderWideString** _Ptr)
	{
	}

	/// <summary>
	/// Supplies the non-scalar tag so that the element-by-element overload is chosen.
	/// </summary>
	internal static unsafe void DestroyActivityIdsRange(UserActivityIDs* _First, UserActivityIDs* _Last, std.RecorderActivityIdsAllocator* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		DestroyActivityIdsRange(_First, _Last, _Al, tag);
	}

	/// <summary>
	/// Assigns *_Val to each 40-byte slot from _First up to _Last. An empty range is skipped by the
	/// outer check, because the do-while would otherwise run once.
	/// </summary>
	internal static unsafe void FillActivityIds(UserActivityIDs* _First, UserActivityIDs* _Last, UserActivityIDs* _Val)
	{
		if (_First != _Last)
		{
			UserActivityIDs* ptr = _First;
			do
			{
				UserActivityIDs_Assign(ptr, _Val);
				ptr = (UserActivityIDs*)((nint)ptr + 40);
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Copies from the last element backward, so a destination that overlaps the source at higher
	/// addresses is read before it is overwritten. For example, First 0x1000, Last 0x1078 (3
	/// elements) and Dest 0x10A0 give destFirst 0x1028. The element at 0x1050 goes to 0x1078 first.
	/// </summary>
	internal static unsafe UserActivityIDs* CopyActivityIdsBackward(UserActivityIDs* _First, UserActivityIDs* _Last, UserActivityIDs* _Dest)
	{
		UserActivityIDs* destFirst = (UserActivityIDs*)((nint)_Dest - ((nint)_Last - (nint)_First) / 40 * 40);
		UserActivityIDs* current = _Last;

		if (_First != _Last)
		{
			nint distance = (nint)_Dest - (nint)_Last;
			do
			{
				current = (UserActivityIDs*)((nint)current - 40);
				UserActivityIDs_Assign((UserActivityIDs*)(distance + (nint)current), current);
			}
			while (current != _First);
		}

		return destFirst;
	}

	/// <summary>
	/// This AuxContAllocator_Construct overload ignores the allocator argument and returns a.
	/// </summary>
	internal static unsafe std.eo* AuxContAllocator_Construct(std.eo* a, std.RecorderActivityIdsAllocator* b)
	{
		return a;
	}

	/// <summary>
	/// Uses 4-byte pointer slots: the byte span shifted right by 2 gives the count, so 12 bytes
	/// mean 3 pointers. memmove_s allows the ranges to overlap, and the return value is the end of
	/// the written destination.
	/// </summary>
	internal static unsafe std.RecorderWideString** CopyMapPointers(std.RecorderWideString** _First, std.RecorderWideString** _Last, std.RecorderWideString** _Dest, std.yp* _Al)
	{
		uint count = (uint)((int)((nint)_Last - (nint)_First) >> 2);
		int byteCount = (int)count * 4;
		std.RecorderWideString** destEnd = (std.RecorderWideString**)((nint)_Dest + byteCount);

		if (count > 0)
			memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);

		return destEnd;
	}

	/// <summary>
	/// Writes the same pointer value into _Count consecutive 4-byte slots. A zero count writes
	/// nothing.
	/// </summary>
	internal static unsafe void FillMapPointers(std.RecorderWideString** _First, uint _Count, std.RecorderWideString** _Val, std.yp* _Al)
	{
		uint remaining = _Count;
		if (0 < _Count)
		{
			std.RecorderWideString** current = _First;
			do
			{
				*(int*)current = (int)(nint)(*_Val);
				--remaining;
				current = (std.RecorderWideString**)((nint)current + 4);
			}
			while (remaining > 0);
		}
	}

	/// <summary>
	/// The map holds raw pointers, so destroying them needs no work.
	/// </summary>
	internal static unsafe void DestroyMapPointers(std.RecorderWideString** _First, std.RecorderWideString** _Last, std.yp* _Al)
	{
	}

	/// <summary>
	/// A generic list is copied as the deque it starts with.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost.assign_detail.RecorderWideStringGenericList* StringGenericList_CopyConstruct(boost.assign_detail.RecorderWideStringGenericList* a, boost.assign_detail.RecorderWideStringGenericList* b)
	{
		StringDeque_CopyConstruct((std.WideStringDeque*)a, (std.WideStringDeque*)b);
		return a;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost.algorithm.detail.is_classifiedF* IsClassified_CopyConstruct(boost.algorithm.detail.is_classifiedF* a, boost.algorithm.detail.is_classifiedF* b)
	{
		*(short*)a = *(short*)b;
		// The two-byte classification mask is copied, and then the locale at offset 4 is copied
		// through Locale_Assign.
		Locale_Assign((std.locale*)((nint)a + 4), (std.locale*)((nint)b + 4));
		return a;
	}

	/// <summary>
	/// Copies the vector pointer stored at t into the holder.
	/// </summary>
	internal static unsafe boost.foreach_detail_.RecorderWideStringsPointerAutoAny* ForeachAutoAny_Construct(boost.foreach_detail_.RecorderWideStringsPointerAutoAny* a, std.WideStringVector** t)
	{
		*(boost.foreach_detail_.RecorderWideStringsPointerAutoAny**)a = *(boost.foreach_detail_.RecorderWideStringsPointerAutoAny**)t;
		return a;
	}

	/// <summary>
	/// The position must be below the container's last pointer, so the end position cannot be
	/// dereferenced.
	/// </summary>
	internal static unsafe std.RecorderWideString* StringVectorIterator_Dereference(std.WideStringVectorIterator* a)
	{
		if (!IteratorBaseAux_HasContainer((std._Iterator_base_aux*)a))
			_invalid_parameter_noinfo();

		if ((uint)(*(int*)((nint)a + 4)) >= (uint)(*(int*)((nint)IteratorBaseAux_GetContainer((std._Iterator_base_aux*)a) + 16)))
			_invalid_parameter_noinfo();
		return *(std.RecorderWideString**)((nint)a + 4);
	}

	/// <summary>
	/// Applies the same end check as dereference, then moves the pointer 28 bytes. From 0x3000 it
	/// goes to 0x301C.
	/// </summary>
	internal static unsafe std.WideStringVectorIterator* StringVectorIterator_Increment(std.WideStringVectorIterator* a)
	{
		if (!IteratorBaseAux_HasContainer((std._Iterator_base_aux*)a))
			_invalid_parameter_noinfo();

		if ((uint)(*(int*)((nint)a + 4)) >= (uint)(*(int*)((nint)IteratorBaseAux_GetContainer((std._Iterator_base_aux*)a) + 16)))
			_invalid_parameter_noinfo();

		*(int*)((nint)a + 4) = (int)((nint)(*(std.RecorderWideString**)((nint)a + 4)) + 28);
		return a;
	}

	/// <summary>
	/// Deque iterators hold a logical offset, not an address. Begin uses the first offset at +24,
	/// so the [first, first + count] check passes for any consistent deque.
	/// </summary>
	internal static unsafe std.WideStringDequeIterator* StringDeque_Begin(std.WideStringDeque* a, std.WideStringDequeIterator* b)
	{
		uint position = (uint)(*(int*)((nint)a + 24));
		IteratorBaseAux_Construct((std._Iterator_base_aux*)b);

		uint first = (uint)(*(int*)((nint)a + 24));
		if (first > position || position > (uint)(*(int*)((nint)a + 28) + (int)first))
			_invalid_parameter_noinfo();
		IteratorBaseAux_SetContainer((std._Iterator_base_aux*)b, (std._Container_base_aux*)a);
		*(int*)((nint)b + 4) = (int)position;
		return b;
	}

	/// <summary>
	/// This is the Alt iterator form of Begin and has identical logic.
	/// </summary>
	internal static unsafe std.WideStringDequeIteratorAlt* StringDeque_Begin(std.WideStringDeque* a, std.WideStringDequeIteratorAlt* b)
	{
		uint position = (uint)(*(int*)((nint)a + 24));
		IteratorBaseAux_Construct((std._Iterator_base_aux*)b);
		uint first = (uint)(*(int*)((nint)a + 24));
		if (first > position || position > (uint)(*(int*)((nint)a + 28) + (int)first))
			_invalid_parameter_noinfo();
		IteratorBaseAux_SetContainer((std._Iterator_base_aux*)b, (std._Container_base_aux*)a);
		*(int*)((nint)b + 4) = (int)position;
		return b;
	}

	/// <summary>
	/// End is the first offset plus the count, for example 5 + 3 = 8. That is the inclusive upper
	/// bound of the check.
	/// </summary>
	internal static unsafe std.WideStringDequeIteratorAlt* StringDeque_End(std.WideStringDeque* a, std.WideStringDequeIteratorAlt* b)
	{
		uint position = (uint)(*(int*)((nint)a + 24) + *(int*)((nint)a + 28));
		IteratorBaseAux_Construct((std._Iterator_base_aux*)b);
		uint first = (uint)(*(int*)((nint)a + 24));
		if (first > position || position > (uint)((int)first + *(int*)((nint)a + 28)))
			_invalid_parameter_noinfo();
		IteratorBaseAux_SetContainer((std._Iterator_base_aux*)b, (std._Container_base_aux*)a);
		*(int*)((nint)b + 4) = (int)position;
		return b;
	}

	/// <summary>
	/// valid stays false for a null deque, so that case reaches _invalid_parameter_noinfo just like
	/// an offset outside [first, first + count].
	/// </summary>
	internal static unsafe std.WideStringDequeIterator* StringDequeIterator_Construct(std.WideStringDequeIterator* a, uint _Off, std._Container_base_aux* _Pdeque)
	{
		IteratorBaseAux_Construct((std._Iterator_base_aux*)a);
		bool valid = false;
		if (_Pdeque != (std._Container_base_aux*)0)
		{
			uint first = (uint)(*(int*)((nint)_Pdeque + 24));
			valid = first <= _Off && _Off <= (uint)(*(int*)((nint)_Pdeque + 28) + (int)first);
		}
		if (!valid)
			_invalid_parameter_noinfo();

		IteratorBaseAux_SetContainer((std._Iterator_base_aux*)a, _Pdeque);
		*(int*)((nint)a + 4) = (int)_Off;
		return a;
	}
}
