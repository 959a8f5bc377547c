using System;
using System.Data.SqlServerCe;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// The global locale (locale::_Getgloballocale) and the classic one (locale::_Locimp::_Clocptr,
	/// also held by the static classic_locale). Both stay null until LocaleGetClassic runs.
	/// </summary>
	static unsafe std.locale._Locimp* global_locale;

	static unsafe std.locale._Locimp* classic_locale;

	/// <summary>
	/// std::tr1::regex_error: carries the error_type the regex code raised.
	/// </summary>
	internal sealed class regex_error : Exception
	{
		internal readonly std.tr1.regex_constants.error_type code;

		internal regex_error(std.tr1.regex_constants.error_type code) : base("regular expression error")
		{
			this.code = code;
		}
	}

	internal static unsafe Uri make_resource_uri(std.ElementRecord* resource_name)
	{
		char* chars = 8u <= *(uint*)((byte*)resource_name + 20) ? *(char**)resource_name : (char*)resource_name;
		return new Uri("pack://application:,,,/VisualTimeSpent;component/" + WideCharsToString(chars, *(uint*)((byte*)resource_name + 16)), UriKind.Absolute);
	}

	/// <summary>
	/// _Container_base0::_Orphan_all: without debug iterators a container keeps no iterator list,
	/// so there is nothing to orphan.
	/// </summary>
	internal static unsafe void ContainerBase_OrphanAll(std._Container_base0* a)
	{
	}

	/// <summary>
	/// std::_Allocate: operator new for count elements of the given size. A count of 0 gives null;
	/// a count whose byte size would pass 32 bits is bad_alloc.
	/// </summary>
	static unsafe void* AllocateCount(uint _Count, uint size)
	{
		if (_Count == 0)
		{
			return null;
		}
		if (uint.MaxValue / size < _Count)
		{
			throw new OutOfMemoryException();
		}
		return @new(_Count * size);
	}

	internal static unsafe int* AllocateInts(uint _Count, int* _Hint) => (int*)AllocateCount(_Count, 4);

	/// <summary>
	/// The node is a tr1 function implementation: its vtable pointer, then the stored callable at
	/// offset 4 (GetSentinelPointer) and its allocator. The callable's own type is not in the
	/// files; the heap path is only taken when the node does not fit the function's 16-byte local
	/// space, so 20 bytes is the least it takes.
	/// </summary>
	internal static unsafe NodeSentinel* AllocateFunctionImplNodes(uint _Count, NodeSentinel* _Hint) => (NodeSentinel*)AllocateCount(_Count, 20);

	/// <summary>
	/// FileName is a 28-byte wide string.
	/// </summary>
	internal static unsafe FileName* AllocateFileNames(uint _Count, uint _Hint) => (FileName*)AllocateCount(_Count, 28);

	/// <summary>
	/// Copy-constructs [_First, _Last) into raw storage at _Dest. If a copy throws, the elements
	/// already built are destroyed before the exception goes on.
	/// </summary>
	internal static unsafe int* UninitializedCopyInts(ElementIterator _First, ElementIterator _Last, int* _Dest, BlockAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		int* next = _Dest;
		try
		{
			for (; IteratorNotEquals(&_First, &_Last); _Dest++, AdvanceIterator(&_First))
			{
				ConstructElementAt(_Al, _Dest, CurrentPointer(&_First));
			}
		}
		catch
		{
			for (; next != _Dest; next++)
			{
				DestroyElementAt(_Al, next);
			}
			throw;
		}
		return _Dest;
	}

	/// <summary>
	/// vector&lt;wchar_t&gt;::_Reserve: makes room for _Count more chars, growing by half (or to the
	/// size needed) when the capacity is short.
	/// </summary>
	internal static unsafe void WideBuffer_Reserve(WideBuffer* a, uint _Count)
	{
		uint size = GetSize(a);
		if (GetMaxSize(a) - _Count < size)
		{
			throw new InvalidOperationException("vector<T> too long");
		}
		if (size + _Count <= GetCapacity(a))
		{
			return;
		}
		// reserve(_Grow_to(size + _Count)): the chars move to the new block, the old one is freed.
		uint capacity = ComputeGrowthCapacity(a, size + _Count);
		if (GetMaxSize(a) < capacity)
		{
			throw new InvalidOperationException("vector<T> too long");
		}
		char* ptr = (char*)AllocateCount(capacity, 2);
		try
		{
			MoveCharRange(*(char**)a, *(char**)((byte*)a + 4), ptr, (std.CharAllocator*)((byte*)a + 12));
		}
		catch
		{
			delete(ptr);
			throw;
		}
		if (*(int*)a != 0)
		{
			DestroyCharRange(*(char**)a, *(char**)((byte*)a + 4), (std.CharAllocator*)((byte*)a + 12));
			delete(*(void**)a);
		}
		*(int*)((byte*)a + 8) = (int)(ptr + capacity);
		*(int*)((byte*)a + 4) = (int)(ptr + size);
		*(int*)a = (int)ptr;
	}

	/// <summary>
	/// vector&lt;wchar_t&gt;::_Construct for an iterator range: inserts it at begin, and frees the
	/// storage if the insert throws.
	/// </summary>
	internal static unsafe void WideBuffer_ConstructRange(WideBuffer* a, std.CharRangeIterator _First, std.CharRangeIterator _Last, std.input_iterator_tag _Iter_cat)
	{
		try
		{
			WideInsertPosition where;
			InitWideIteratorAlt(&where, *(char**)a, (std._Container_base0*)a);
			InsertRange(a, where, _First, _Last);
		}
		catch
		{
			ReleaseWideBuffer(a);
			throw;
		}
	}

	internal static unsafe void WideBuffer_ConstructRange(WideBuffer* a, std.CharRangeIteratorAlt _First, std.CharRangeIteratorAlt _Last, std.input_iterator_tag _Iter_cat)
	{
		try
		{
			WideInsertPosition where;
			InitWideIteratorAlt(&where, *(char**)a, (std._Container_base0*)a);
			InsertRangeAlt(a, where, _First, _Last);
		}
		catch
		{
			ReleaseWideBuffer(a);
			throw;
		}
	}

	internal static unsafe void WideBuffer_InsertForwardRange(WideBuffer* a, WideInsertPosition _Where, std.CharRangeIterator _First, std.CharRangeIterator _Last, std.forward_iterator_tag tag) =>
		InsertWideChars(a, *(char**)&_Where, *(char**)&_First, *(char**)&_Last);

	internal static unsafe void WideBuffer_InsertForwardRange(WideBuffer* a, WideInsertPosition _Where, std.CharRangeIteratorAlt _First, std.CharRangeIteratorAlt _Last, std.forward_iterator_tag tag) =>
		InsertWideChars(a, *(char**)&_Where, *(char**)&_First, *(char**)&_Last);

	/// <summary>
	/// vector&lt;wchar_t&gt;::_Insert for forward iterators (both string iterator kinds are plain
	/// char pointers). Without room the prefix, the new chars and the suffix go to a new block;
	/// with room the new chars are built at the end and rotated into place.
	/// </summary>
	static unsafe void InsertWideChars(WideBuffer* a, char* where, char* first, char* last)
	{
		uint count = (uint)(last - first);
		std.CharAllocator* al = (std.CharAllocator*)((byte*)a + 12);
		if (count == 0)
		{
			return;
		}
		if (GetMaxSize(a) - GetSize(a) < count)
		{
			throw new InvalidOperationException("vector<T> too long");
		}
		char* oldLast = *(char**)((byte*)a + 4);
		if (GetCapacity(a) < GetSize(a) + count)
		{
			uint capacity = ComputeGrowthCapacity(a, GetSize(a) + count);
			char* newvec = (char*)AllocateCount(capacity, 2);
			char* ptr = newvec;
			try
			{
				ptr = MoveCharRange(*(char**)a, where, newvec, al);
				ptr = CopyWideChars(first, last, ptr, al);
				MoveCharRange(where, oldLast, ptr, al);
			}
			catch
			{
				DestroyCharRange(newvec, ptr, al);
				delete(newvec);
				throw;
			}
			count += GetSize(a);
			if (*(int*)a != 0)
			{
				DestroyCharRange(*(char**)a, oldLast, al);
				delete(*(void**)a);
			}
			*(int*)((byte*)a + 8) = (int)(newvec + capacity);
			*(int*)((byte*)a + 4) = (int)(newvec + count);
			*(int*)a = (int)newvec;
		}
		else
		{
			CopyWideChars(first, last, oldLast, al);
			// std::rotate(where, oldLast, oldLast + count) by three reversals.
			ReverseChars(where, oldLast);
			ReverseChars(oldLast, oldLast + count);
			ReverseChars(where, oldLast + count);
			*(int*)((byte*)a + 4) = (int)(oldLast + count);
		}
	}

	static unsafe void ReverseChars(char* first, char* last)
	{
		for (; first < last - 1; first++)
		{
			last--;
			char c = *first;
			*first = *last;
			*last = c;
		}
	}

	static unsafe char* CopyWideChars(char* first, char* last, char* dest, std.CharAllocator* al)
	{
		char* next = dest;
		try
		{
			for (; first != last; dest++, first++)
			{
				ConstructCharAt(al, dest, first);
			}
		}
		catch
		{
			DestroyCharRange(next, dest, al);
			throw;
		}
		return dest;
	}

	internal static unsafe char* UninitializedCopyWideChars(std.CharRangeIterator _First, std.CharRangeIterator _Last, char* _Dest, std.CharAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag) =>
		CopyWideChars(*(char**)&_First, *(char**)&_Last, _Dest, _Al);

	/// <summary>
	/// ~Storage: its msclr::auto_gcroot of the connection at offset 0 deletes (disposes) the
	/// connection it still holds, and the gcroot then frees its handle.
	/// </summary>
	internal static unsafe void Storage_Destroy(Storage* a)
	{
		if (HasConnection((msclr.ConnectionRoot*)a))
		{
			SqlCeConnection connection = GetConnection((boost.optional_detail.nq*)a);
			((IDisposable)connection).Dispose();
			GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)a));
			handle.Target = null;
		}
		FreeHandle((boost.optional_detail.nq*)a);
	}

	/// <summary>
	/// locale::_Init: on first use builds the "C" locale implementation, makes it both the global
	/// and the classic locale, and returns the global one. A _Locimp is a facet (vtable pointer at
	/// 0, reference count at 4) followed by the facet vector (8), facet count (12), category mask
	/// (16), transparent flag (20) and the name (a char pointer at 24). No vtables are kept here,
	/// so the first word stays 0.
	/// </summary>
	internal static unsafe std.locale._Locimp* LocaleGetClassic()
	{
		Lockit_Lock(0);
		try
		{
			std.locale._Locimp* ptr = global_locale;
			if (ptr == null)
			{
				ptr = (std.locale._Locimp*)@new(32);
				*(int*)ptr = 0;
				// facet(1): the global locale holds the first reference.
				*(int*)((byte*)ptr + 4) = 1;
				*(int*)((byte*)ptr + 8) = 0;
				*(int*)((byte*)ptr + 12) = 0;
				// locale::all: collate, ctype, monetary, numeric, time and messages.
				*(int*)((byte*)ptr + 16) = 63;
				*((byte*)ptr + 20) = 0;
				byte* name = (byte*)@new(2);
				name[0] = (byte)'C';
				name[1] = 0;
				*(byte**)((byte*)ptr + 24) = name;
				*((byte*)ptr + 28) = 0;
				global_locale = ptr;
				classic_locale = ptr;
				// The classic locale keeps its own reference.
				LocaleFacetIncref((std.locale.facet*)ptr);
			}
			return ptr;
		}
		finally
		{
			Lockit_Unlock(0);
		}
	}

	/// <summary>
	/// locale::_Getgloballocale: null until LocaleGetClassic has built the locales.
	/// </summary>
	internal static unsafe std.locale._Locimp* LocaleGetGlobal() => global_locale;

	/// <summary>
	/// facet::_Incref, called after a locale's implementation pointer is copied (locale
	/// construction and copy): under the locale lock the count at offset 4 goes up, stopping at
	/// its largest value, which marks a facet that is never freed.
	/// </summary>
	internal static unsafe void LocaleFacetIncref(std.locale.facet* a)
	{
		Lockit_Lock(0);
		try
		{
			if (*(uint*)((byte*)a + 4) < uint.MaxValue)
			{
				*(uint*)((byte*)a + 4) += 1;
			}
		}
		finally
		{
			Lockit_Unlock(0);
		}
	}

	internal static void RegexThrowError(std.tr1.regex_constants.error_type code)
	{
		throw new regex_error(code);
	}

	/// <summary>
	/// SolutionInfo and WindowInfo: nothing in the files copies or reads them, so their layout is
	/// taken as one wide string at 0 (the solution's name, the window's caption).
	/// </summary>
	internal static unsafe void SolutionInfo_Destroy(SolutionInfo* a) => DestroyWideString((std.WideString*)a);

	internal static unsafe void WindowInfo_Destroy(WindowInfo* a) => DestroyWideString((std.WideString*)a);

	/// <summary>
	/// ProjectInfo: two wide strings, at 0 and 28, destroyed in reverse order.
	/// </summary>
	internal static unsafe void ProjectInfo_Destroy(ProjectInfo* a)
	{
		DestroyWideString((std.WideString*)((byte*)a + 28));
		DestroyWideString((std.WideString*)a);
	}

	/// <summary>
	/// DocumentInfo: a wide string at 0 and an optional ProjectInfo at 28.
	/// </summary>
	internal static unsafe void DocumentInfo_Destroy(DocumentInfo* a)
	{
		OptionalProjectInfo_Destroy((boost.OptionalProjectInfoAlt*)((byte*)a + 28));
		DestroyWideString((std.WideString*)a);
	}

	/// <summary>
	/// boost::optional equality: both empty are equal, one empty is not, and two values compare
	/// as ints.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool OptionalInt_Equal(boost.OptionalInt* x, boost.OptionalInt* y)
	{
		if ((*(sbyte*)x == 0) != (*(sbyte*)y == 0))
		{
			return false;
		}
		return *(sbyte*)x == 0 || *(int*)((byte*)x + 4) == *(int*)((byte*)y + 4);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsWideStringEmpty(std.ElementRecord* path) => *(uint*)((byte*)path + 16) == 0;

	/// <summary>
	/// True when every char is white space (boost::algorithm::all with is_space); an empty string
	/// passes too.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsWideStringBlank(std.ElementRecord* path)
	{
		char* chars = 8u <= *(uint*)((byte*)path + 20) ? *(char**)path : (char*)path;
		uint size = *(uint*)((byte*)path + 16);
		for (uint i = 0; i < size; i++)
		{
			if (!char.IsWhiteSpace(chars[i]))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// AbsolutePath equality: the wide string at 0, then the optional RelativePath at 28.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AbsolutePath_Equal(AbsolutePath* a, AbsolutePath* rhs)
	{
		return WideStringsEqual((std.ElementRecord*)a, (std.ElementRecord*)rhs) && IsOptionalEqual((boost.OptionalRelativePath*)((byte*)a + 28), (boost.OptionalRelativePath*)((byte*)rhs + 28));
	}

	/// <summary>
	/// basic_string operator==, through compare.
	/// </summary>
	static unsafe bool WideStringsEqual(std.ElementRecord* left, std.ElementRecord* right)
	{
		char* chars = 8u <= *(uint*)((byte*)right + 20) ? *(char**)right : (char*)right;
		return WideString_Compare(left, 0u, *(uint*)((byte*)left + 16), chars, *(uint*)((byte*)right + 16)) == 0;
	}

	static unsafe bool WideStringLess(std.ElementRecord* left, std.ElementRecord* right)
	{
		char* chars = 8u <= *(uint*)((byte*)right + 20) ? *(char**)right : (char*)right;
		return WideString_Compare(left, 0u, *(uint*)((byte*)left + 16), chars, *(uint*)((byte*)right + 16)) < 0;
	}

	/// <summary>
	/// vector&lt;FileName&gt; copy constructor: storage for exactly the source's size, then the
	/// names copied in; if a copy throws the new vector is freed again.
	/// </summary>
	internal static unsafe void FileNameVector_CopyConstruct(std.yn* a, std.yn* b)
	{
		uint count = CountElements(b);
		if (BuyFileNames(a, count))
		{
			try
			{
				std.FileNameConstIterator first, last;
				FileNameVector_ConstBegin(b, &first);
				FileNameVector_ConstEnd(b, &last);
				*(FileName**)((byte*)a + 4) = CopyRangeToFileNames(a, first, last, *(FileName**)a);
			}
			catch
			{
				FileNameVector_Tidy(a);
				throw;
			}
		}
	}

	/// <summary>
	/// vector::_Buy: the three pointers are zeroed; a non-zero count gets its block.
	/// </summary>
	static unsafe bool BuyFileNames(std.yn* a, uint count)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		if (count == 0)
		{
			return false;
		}
		if (VectorMaxSize(a) < count)
		{
			throw new InvalidOperationException("vector<T> too long");
		}
		FileName* ptr = AllocateElements((std.yp*)((byte*)a + 12), count);
		*(FileName**)a = ptr;
		*(FileName**)((byte*)a + 4) = ptr;
		*(FileName**)((byte*)a + 8) = (FileName*)((byte*)ptr + count * 28);
		return true;
	}

	/// <summary>
	/// vector&lt;FileName&gt; assignment. The elements that exist are assigned, the rest are copy-
	/// constructed; surplus ones are destroyed; a source larger than the capacity gets new
	/// storage.
	/// </summary>
	internal static unsafe void FileNameVector_Assign(std.yn* a, std.yn* b)
	{
		if (a == b)
		{
			return;
		}
		ContainerBase_OrphanAll((std._Container_base0*)a);
		FileName* rfirst = *(FileName**)b;
		FileName* rlast = *(FileName**)((byte*)b + 4);
		uint rsize = CountElements(b);
		if (rsize == 0)
		{
			FileNameVector_DestroyRange(a, *(FileName**)a, *(FileName**)((byte*)a + 4));
			*(int*)((byte*)a + 4) = *(int*)a;
		}
		else if (rsize <= CountElements(a))
		{
			FileName* ptr = CopyFileNameRange(rfirst, rlast, *(FileName**)a);
			FileNameVector_DestroyRange(a, ptr, *(FileName**)((byte*)a + 4));
			*(FileName**)((byte*)a + 4) = (FileName*)((byte*)*(FileName**)a + rsize * 28);
		}
		else if (rsize <= FileNameVector_Capacity(a))
		{
			FileName* ptr = (FileName*)((byte*)rfirst + CountElements(a) * 28);
			CopyFileNameRange(rfirst, ptr, *(FileName**)a);
			std.FileNameConstIterator first, last;
			FileNameConstIterator_Construct(&first, ptr, (std._Container_base0*)b);
			FileNameConstIterator_Construct(&last, rlast, (std._Container_base0*)b);
			*(FileName**)((byte*)a + 4) = CopyRangeToFileNames(a, first, last, *(FileName**)((byte*)a + 4));
		}
		else
		{
			if (*(int*)a != 0)
			{
				FileNameVector_DestroyRange(a, *(FileName**)a, *(FileName**)((byte*)a + 4));
				FileNameAllocator_Deallocate((std.yp*)((byte*)a + 12), *(FileName**)a, FileNameVector_Capacity(a));
			}
			if (BuyFileNames(a, rsize))
			{
				std.FileNameConstIterator first, last;
				FileNameConstIterator_Construct(&first, rfirst, (std._Container_base0*)b);
				FileNameConstIterator_Construct(&last, rlast, (std._Container_base0*)b);
				*(FileName**)((byte*)a + 4) = CopyRangeToFileNames(a, first, last, *(FileName**)a);
			}
		}
	}

	/// <summary>
	/// Copy-constructs the names of [_First, _Last) into raw storage at _Dest; on a throw the ones
	/// already built are destroyed.
	/// </summary>
	internal static unsafe FileName* UninitializedCopyFileNames(std.FileNameConstIterator _First, std.FileNameConstIterator _Last, FileName* _Dest, std.yp* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		FileName* next = _Dest;
		try
		{
			for (; IsIteratorNotEqual(&_First, &_Last); _Dest = (FileName*)((byte*)_Dest + 28), FileNameConstIterator_Advance(&_First, 1))
			{
				CopyFileName(_Dest, FileNameConstIterator_Dereference(&_First));
			}
		}
		catch
		{
			for (; next != _Dest; next = (FileName*)((byte*)next + 28))
			{
				FileNameAllocator_Destroy(_Al, next);
			}
			throw;
		}
		return _Dest;
	}

	/// <summary>
	/// Move-constructs the names into raw storage: each target takes the source's buffer and the
	/// source is left empty.
	/// </summary>
	internal static unsafe FileName* UninitializedMoveFileNames(FileName* _First, FileName* _Last, FileName* _Dest, std.yp* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		FileName* next = _Dest;
		try
		{
			for (; _First != _Last; _Dest = (FileName*)((byte*)_Dest + 28), _First = (FileName*)((byte*)_First + 28))
			{
				MoveConstructWideString((std.WideString*)_Dest, (std.WideString*)_First);
			}
		}
		catch
		{
			for (; next != _Dest; next = (FileName*)((byte*)next + 28))
			{
				FileNameAllocator_Destroy(_Al, next);
			}
			throw;
		}
		return _Dest;
	}

	/// <summary>
	/// vector&lt;FileName&gt; ==: equal sizes and equal names in order.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RelativePath_Equal(RelativePath* a, RelativePath* b)
	{
		if (CountElements((std.yn*)a) != CountElements((std.yn*)b))
		{
			return false;
		}
		byte* first1 = *(byte**)a;
		byte* last1 = *(byte**)((byte*)a + 4);
		byte* first2 = *(byte**)b;
		for (; first1 != last1; first1 += 28, first2 += 28)
		{
			if (!WideStringsEqual((std.ElementRecord*)first1, (std.ElementRecord*)first2))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// vector&lt;FileName&gt; &lt;: lexicographical compare of the names; a proper prefix is less.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RelativePath_Less(RelativePath* a, RelativePath* b)
	{
		byte* first1 = *(byte**)a;
		byte* last1 = *(byte**)((byte*)a + 4);
		byte* first2 = *(byte**)b;
		byte* last2 = *(byte**)((byte*)b + 4);
		for (; first1 != last1 && first2 != last2; first1 += 28, first2 += 28)
		{
			if (WideStringLess((std.ElementRecord*)first1, (std.ElementRecord*)first2))
			{
				return true;
			}
			if (WideStringLess((std.ElementRecord*)first2, (std.ElementRecord*)first1))
			{
				return false;
			}
		}
		return first1 == last1 && first2 != last2;
	}

	/// <summary>
	/// basic_string::compare(_Off, _N0, _Ptr, _Count): [_Off, _Off + _N0) of this string against
	/// _Count chars at _Ptr, char by char as unsigned values; on a tie the shorter is less.
	/// </summary>
	internal static unsafe int WideString_Compare(std.ElementRecord* a, uint _Off, uint _N0, char* _Ptr, uint _Count)
	{
		uint size = *(uint*)((byte*)a + 16);
		if (size < _Off)
		{
			throw new ArgumentOutOfRangeException(null, "invalid string position");
		}
		if (size - _Off < _N0)
		{
			_N0 = size - _Off;
		}
		char* chars = (8u <= *(uint*)((byte*)a + 20) ? *(char**)a : (char*)a) + _Off;
		uint n = _N0 < _Count ? _N0 : _Count;
		for (uint i = 0; i < n; i++)
		{
			if (chars[i] != _Ptr[i])
			{
				return chars[i] < _Ptr[i] ? -1 : 1;
			}
		}
		return _N0 < _Count ? -1 : _N0 == _Count ? 0 : 1;
	}

	/// <summary>
	/// basic_string::insert(_Off, _Right, _Roff, _Count): opens a hole at _Off and fills it from
	/// _Right; when _Right is this string the source is read after the move, past the hole.
	/// </summary>
	internal static unsafe std.ElementRecord* WideString_Insert(std.ElementRecord* a, uint _Off, std.ElementRecord* _Right, uint _Roff, uint _Count)
	{
		uint size = *(uint*)((byte*)a + 16);
		uint rsize = *(uint*)((byte*)_Right + 16);
		if (size < _Off || rsize < _Roff)
		{
			throw new ArgumentOutOfRangeException(null, "invalid string position");
		}
		uint num = rsize - _Roff;
		if (num < _Count)
		{
			_Count = num;
		}
		if (uint.MaxValue - size <= _Count)
		{
			throw new InvalidOperationException("string too long");
		}
		if (0 < _Count && GrowWideString(a, num = size + _Count))
		{
			char* chars = 8u <= *(uint*)((byte*)a + 20) ? *(char**)a : (char*)a;
			MoveChars(chars + _Off + _Count, chars + _Off, size - _Off);
			if (a == _Right)
			{
				MoveChars(chars + _Off, chars + (_Off < _Roff ? _Roff + _Count : _Roff), _Count);
			}
			else
			{
				char* rchars = 8u <= *(uint*)((byte*)_Right + 20) ? *(char**)_Right : (char*)_Right;
				memmove(chars + _Off, rchars + _Roff, _Count * 2);
			}
			SetWideStringLength((std.WideString*)a, num);
		}
		return a;
	}

	/// <summary>
	/// basic_string::insert(_Off, _Ptr, _Count). Chars from inside this string go through the
	/// substring form.
	/// </summary>
	internal static unsafe std.ElementRecord* WideString_Insert(std.ElementRecord* a, uint _Off, char* _Ptr, uint _Count)
	{
		if (IsInside((std.WideString*)a, _Ptr))
		{
			char* own = 8u <= *(uint*)((byte*)a + 20) ? *(char**)a : (char*)a;
			return WideString_Insert(a, _Off, a, (uint)(_Ptr - own), _Count);
		}
		uint size = *(uint*)((byte*)a + 16);
		if (size < _Off)
		{
			throw new ArgumentOutOfRangeException(null, "invalid string position");
		}
		if (uint.MaxValue - size <= _Count)
		{
			throw new InvalidOperationException("string too long");
		}
		uint num;
		if (0 < _Count && GrowWideString(a, num = size + _Count))
		{
			char* chars = 8u <= *(uint*)((byte*)a + 20) ? *(char**)a : (char*)a;
			MoveChars(chars + _Off + _Count, chars + _Off, size - _Off);
			memmove(chars + _Off, _Ptr, _Count * 2);
			SetWideStringLength((std.WideString*)a, num);
		}
		return a;
	}

	/// <summary>
	/// basic_string::_Grow(_Newsize) without trimming: reallocates (_Copy) when the capacity is
	/// short, null-terminates an empty result, and says whether there is work left.
	/// </summary>
	internal static unsafe bool GrowWideString(std.ElementRecord* a, uint _Newsize)
	{
		uint max = WideStringMaxSize((std.WideString*)a);
		if (max < _Newsize)
		{
			throw new InvalidOperationException("string too long");
		}
		uint res = *(uint*)((byte*)a + 20);
		if (res < _Newsize)
		{
			// _Copy(_Newsize, size): round up to 8 chars, or grow by half when that is more.
			uint oldlen = *(uint*)((byte*)a + 16);
			uint newres = _Newsize | 7;
			if (max < newres)
			{
				newres = _Newsize;
			}
			else if (res / 2 <= newres / 3)
			{
			}
			else if (res <= max - res / 2)
			{
				newres = res + res / 2;
			}
			else
			{
				newres = max;
			}
			char* ptr;
			try
			{
				ptr = AllocateChars(null, newres + 1);
			}
			catch
			{
				newres = _Newsize;
				try
				{
					ptr = AllocateChars(null, newres + 1);
				}
				catch
				{
					DestroyWideString((std.WideString*)a);
					throw;
				}
			}
			if (0 < oldlen)
			{
				memmove(ptr, 8u <= res ? *(char**)a : (char*)a, oldlen * 2);
			}
			DestroyWideString((std.WideString*)a);
			*(char**)a = ptr;
			*(uint*)((byte*)a + 20) = newres;
			SetWideStringLength((std.WideString*)a, oldlen);
		}
		else if (_Newsize == 0)
		{
			SetWideStringLength((std.WideString*)a, 0);
		}
		return 0 < _Newsize;
	}
}
