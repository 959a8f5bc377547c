using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using std;
using boost.foreach_detail_;

internal partial class Module1
{
    /// <summary>
    /// std::_Rotate for deque&lt;char&gt; iterators: each of the gcd(shift, count) cycles is walked once,
    /// its first char held aside. The two trailing arguments are the null type-tag pointers.
    /// </summary>
    internal static unsafe void RotateDequeChars(UncheckedCharDequeIterator _First, UncheckedCharDequeIterator _Mid, UncheckedCharDequeIterator _Last, int __unnamed003, int __unnamed004)
    {
        // Unchecked deque iterator: the deque at offset 0, the element offset at 4.
        void* deque = *(void**)&_First;
        int first = *(int*)((nint)(&_First) + 4);
        int last = *(int*)((nint)(&_Last) + 4);
        int shift = *(int*)((nint)(&_Mid) + 4) - first;
        int count = last - first;
        for (int factor = shift; factor != 0;)
        {
            int tmp = count % factor;
            count = factor;
            factor = tmp;
        }
        if (count < last - first)
        {
            for (; 0 < count; --count)
            {
                int hole = first + count;
                int next = hole;
                sbyte holeval = *DequeCharAt(deque, (uint)next);
                int next1 = next + shift == last ? first : next + shift;
                while (next1 != hole)
                {
                    *DequeCharAt(deque, (uint)next) = *DequeCharAt(deque, (uint)next1);
                    next = next1;
                    next1 = shift < last - next1
                        ? next1 + shift
                        : first + (shift - (last - next1));
                }
                *DequeCharAt(deque, (uint)next) = holeval;
            }
        }
    }

    /// <summary>
    /// deque&lt;char&gt; element at an offset: 16 chars a block, map at offset 4, map size (a power of
    /// two) at 8, so the block index wraps around the map.
    /// </summary>
    static unsafe sbyte* DequeCharAt(void* deque, uint off)
    {
        uint block = (off / 16u) & (*(uint*)((nint)deque + 8) - 1u);
        return *(sbyte**)(*(int*)((nint)deque + 4) + (nint)(block * 4)) + (off & 15u);
    }

    /// <summary>
    /// replace(_Off, _N0, _Right, _Roff, _Count): both positions are checked, both counts trimmed;
    /// when _Right is this string the moves are ordered so no char is read after it is overwritten.
    /// </summary>
    internal static unsafe NarrowString* NarrowString_Replace(NarrowString* a, uint _Off, uint _N0, NarrowString* _Right, uint _Roff, uint _Count)
    {
        uint size = *(uint*)((nint)a + 16);
        if (size < _Off || *(uint*)((nint)_Right + 16) < _Roff)
        {
            NarrowStringXran();
        }
        if (size - _Off < _N0)
        {
            _N0 = size - _Off;
        }
        uint num = *(uint*)((nint)_Right + 16) - _Roff;
        if (num < _Count)
        {
            _Count = num;
        }
        if (uint.MaxValue - _Count <= size - _N0)
        {
            NarrowStringXlen();
        }
        uint nm = size - _N0 - _Off;
        uint newsize = size + _Count - _N0;
        if (size < newsize)
        {
            NarrowStringGrow(a, newsize);
        }
        sbyte* p = NarrowStringPtr(a);
        if (a != _Right)
        {
            memmove(p + _Off + _Count, p + _Off + _N0, nm);
            memmove(p + _Off, NarrowStringPtr(_Right) + _Roff, _Count);
        }
        else if (_Count <= _N0)
        {
            memmove(p + _Off, p + _Roff, _Count);
            memmove(p + _Off + _Count, p + _Off + _N0, nm);
        }
        else if (_Roff <= _Off)
        {
            memmove(p + _Off + _Count, p + _Off + _N0, nm);
            memmove(p + _Off, p + _Roff, _Count);
        }
        else if (_Off + _N0 <= _Roff)
        {
            // The tail move shifts the source up by _Count - _N0 first.
            memmove(p + _Off + _Count, p + _Off + _N0, nm);
            memmove(p + _Off, p + (_Roff + _Count - _N0), _Count);
        }
        else
        {
            memmove(p + _Off, p + _Roff, _N0);
            memmove(p + _Off + _Count, p + _Off + _N0, nm);
            memmove(p + _Off + _N0, p + _Roff + _Count, _Count - _N0);
        }
        NarrowStringEos(a, newsize);
        return a;
    }

    /// <summary>
    /// erase(_Off, _Count): the count is trimmed to what follows _Off; the tail moves down.
    /// </summary>
    internal static unsafe NarrowString* NarrowString_Erase(NarrowString* a, uint _Off, uint _Count)
    {
        uint size = *(uint*)((nint)a + 16);
        if (size < _Off)
        {
            NarrowStringXran();
        }
        if (size - _Off < _Count)
        {
            _Count = size - _Off;
        }
        if (0u < _Count)
        {
            sbyte* p = NarrowStringPtr(a);
            memmove(p + _Off, p + _Off + _Count, size - _Off - _Count);
            NarrowStringEos(a, size - _Count);
        }
        return a;
    }

    internal static unsafe basic_string* NarrowString_Erase(basic_string* a, uint _Off, uint _Count)
    {
        return (basic_string*)NarrowString_Erase((NarrowString*)a, _Off, _Count);
    }

    /// <summary>
    /// erase(_First, _Last) by iterators; the result iterator goes to b and points where _First
    /// was. A null iterator counts as position 0 (_Pdif).
    /// </summary>
    internal static unsafe NarrowStringIterator* NarrowString_Erase(NarrowString* a, NarrowStringIterator* b, NarrowStringConstIterator _First, NarrowStringConstIterator _Last)
    {
        sbyte* first = *(sbyte**)&_First;
        sbyte* last = *(sbyte**)&_Last;
        uint count = first == null ? 0u : (uint)(first - NarrowStringPtr(a));
        NarrowString_Erase(a, count, last == null ? 0u : (uint)(last - first));
        *(sbyte**)b = NarrowStringPtr(a) + count;
        return b;
    }

    /// <summary>
    /// assign(_Right, _Roff, _Count). Assigning a part of the string to itself erases around it.
    /// </summary>
    internal static unsafe NarrowString* NarrowString_Assign(NarrowString* a, NarrowString* _Right, uint _Roff, uint _Count)
    {
        uint rightSize = *(uint*)((nint)_Right + 16);
        if (rightSize < _Roff)
        {
            NarrowStringXran();
        }
        uint num = rightSize - _Roff;
        if (_Count < num)
        {
            num = _Count;
        }
        if (a == _Right)
        {
            NarrowString_Erase(a, _Roff + num, uint.MaxValue);
            NarrowString_Erase(a, 0u, _Roff);
        }
        else if (NarrowStringGrow(a, num))
        {
            memmove(NarrowStringPtr(a), NarrowStringPtr(_Right) + _Roff, num);
            NarrowStringEos(a, num);
        }
        return a;
    }

    internal static unsafe basic_string* NarrowString_Assign(basic_string* a, basic_string* _Right, uint _Roff, uint _Count)
    {
        return (basic_string*)NarrowString_Assign((NarrowString*)a, (NarrowString*)_Right, _Roff, _Count);
    }

    /// <summary>
    /// append(_Count, _Ch).
    /// </summary>
    internal static unsafe NarrowString* NarrowString_Append(NarrowString* a, uint _Count, sbyte _Ch)
    {
        uint size = *(uint*)((nint)a + 16);
        if (uint.MaxValue - size <= _Count)
        {
            NarrowStringXlen();
        }
        uint num = size + _Count;
        if (0u < _Count && NarrowStringGrow(a, num))
        {
            sbyte* p = NarrowStringPtr(a) + size;
            for (uint i = 0u; i < _Count; i++)
            {
                p[i] = _Ch;
            }
            NarrowStringEos(a, num);
        }
        return a;
    }

    internal static unsafe basic_string* NarrowString_Append(basic_string* a, uint _Count, sbyte _Ch)
    {
        return (basic_string*)NarrowString_Append((NarrowString*)a, _Count, _Ch);
    }

    /// <summary>
    /// append(_Ptr, _Count). Chars taken from this string itself are appended as a substring, so a
    /// reallocation cannot leave _Ptr dangling.
    /// </summary>
    internal static unsafe basic_string* NarrowString_Append(basic_string* a, sbyte* _Ptr, uint _Count)
    {
        NarrowString* s = (NarrowString*)a;
        uint size = *(uint*)((nint)s + 16);
        sbyte* p = NarrowStringPtr(s);
        uint roff = 0u;
        bool inside = !(_Ptr == null || _Ptr < p || p + size <= _Ptr);
        if (inside)
        {
            // append(*this, _Ptr - _Myptr(), _Count)
            roff = (uint)(_Ptr - p);
            if (size - roff < _Count)
            {
                _Count = size - roff;
            }
        }
        if (uint.MaxValue - size <= _Count)
        {
            NarrowStringXlen();
        }
        uint num = size + _Count;
        if (0u < _Count && NarrowStringGrow(s, num))
        {
            sbyte* source = inside ? NarrowStringPtr(s) + roff : _Ptr;
            memmove(NarrowStringPtr(s) + size, source, _Count);
            NarrowStringEos(s, num);
        }
        return a;
    }

    /// <summary>
    /// _Myptr(): the chars are inline until the capacity reaches 16.
    /// </summary>
    static unsafe sbyte* NarrowStringPtr(NarrowString* a)
    {
        return 16u <= *(uint*)((nint)a + 20) ? *(sbyte**)a : (sbyte*)a;
    }

    /// <summary>
    /// _Eos: sets the size and writes the terminator after it.
    /// </summary>
    static unsafe void NarrowStringEos(NarrowString* a, uint newsize)
    {
        *(uint*)((nint)a + 16) = newsize;
        NarrowStringPtr(a)[newsize] = 0;
    }

    /// <summary>
    /// _Grow(newsize): reallocates when the capacity is too small, keeping the current chars; an
    /// empty result is only terminated. True when there is something to copy in.
    /// </summary>
    static unsafe bool NarrowStringGrow(NarrowString* a, uint newsize)
    {
        // max_size() is the allocator's 0xFFFFFFFF less one.
        if (uint.MaxValue - 1u < newsize)
        {
            NarrowStringXlen();
        }
        if (*(uint*)((nint)a + 20) < newsize)
        {
            NarrowStringCopy(a, newsize, *(uint*)((nint)a + 16));
        }
        else if (newsize == 0u)
        {
            NarrowStringEos(a, 0u);
        }
        return 0u < newsize;
    }

    /// <summary>
    /// _Copy: the new capacity is rounded up to 16k-1, or grown by half when that is larger; a
    /// failed allocation is retried once at the exact size.
    /// </summary>
    static unsafe void NarrowStringCopy(NarrowString* a, uint newsize, uint oldlen)
    {
        const uint max = uint.MaxValue - 1u;
        uint res = *(uint*)((nint)a + 20);
        uint newres = newsize | 15u;
        if (max < newres)
        {
            newres = newsize;
        }
        else if (res / 2u <= newres / 3u)
        {
        }
        else if (res <= max - res / 2u)
        {
            newres = res + res / 2u;
        }
        else
        {
            newres = max;
        }
        sbyte* ptr;
        try
        {
            ptr = (sbyte*)@new(newres + 1u);
        }
        catch
        {
            newres = newsize;
            try
            {
                ptr = (sbyte*)@new(newres + 1u);
            }
            catch
            {
                NarrowStringTidy(a);
                throw;
            }
        }
        if (0u < oldlen)
        {
            memmove(ptr, NarrowStringPtr(a), oldlen);
        }
        NarrowStringTidy(a);
        *(sbyte**)a = ptr;
        *(uint*)((nint)a + 20) = newres;
        NarrowStringEos(a, oldlen);
    }

    /// <summary>
    /// _Tidy(true): frees a heap buffer and leaves the empty inline state.
    /// </summary>
    static unsafe void NarrowStringTidy(NarrowString* a)
    {
        if (16u <= *(uint*)((nint)a + 20))
        {
            delete(*(sbyte**)a);
        }
        *(int*)((nint)a + 20) = 15;
        NarrowStringEos(a, 0u);
    }

    /// <summary>
    /// _Xran: std::out_of_range.
    /// </summary>
    static void NarrowStringXran()
    {
        throw new ArgumentOutOfRangeException(null, "invalid string position");
    }

    /// <summary>
    /// _Xlen: std::length_error.
    /// </summary>
    static void NarrowStringXlen()
    {
        throw new ArgumentException("string too long");
    }

    /// <summary>
    /// Writes the protected registration to the file as XML, replacing any earlier file.
    /// </summary>
    internal static unsafe void WriteProtectedRegInfoXml(AbsolutePath* file, SerializableProtectedRegInfo data)
    {
        // The path is a wide string at offset 0: inline below capacity 8, size at 16.
        char* chars = 8u <= *(uint*)((nint)file + 20) ? *(char**)file : (char*)file;
        string path = WideCharsToString(chars, *(uint*)((nint)file + 16));
        XmlSerializer serializer = new XmlSerializer(typeof(SerializableProtectedRegInfo));
        FileStream stream = new FileStream(path, FileMode.Create);
        try
        {
            serializer.Serialize(stream, data);
        }
        finally
        {
            stream.Close();
        }
    }

    /// <summary>
    /// gregorian_calendar::from_day_number into the ymd at b: year at offset 0, month at 2, day at
    /// 4 (unsigned shorts). Each part is range checked as the greg_year, greg_day and greg_month
    /// constructors do.
    /// </summary>
    internal static unsafe boost.date_time.YearMonthDay* GregorianCalendar_FromDayNumber(boost.date_time.YearMonthDay* b, uint dayNumber)
    {
        uint a = dayNumber + 32044u;
        uint bb = (4u * a + 3u) / 146097u;
        uint c = a - 146097u * bb / 4u;
        uint d = (4u * c + 3u) / 1461u;
        uint e = c - 1461u * d / 4u;
        uint m = (5u * e + 2u) / 153u;
        ushort day = (ushort)(e - (153u * m + 2u) / 5u + 1u);
        ushort month = (ushort)(m + 3u - 12u * (m / 10u));
        ushort year = (ushort)(100u * bb + d - 4800u + m / 10u);
        if (year < 1400 || 10000 < year)
        {
            throw new ArgumentOutOfRangeException(null, "Year is out of valid range: 1400..10000");
        }
        if (day < 1 || 31 < day)
        {
            throw new ArgumentOutOfRangeException(null, "Day of month value is out of range 1..31");
        }
        if (month < 1 || 12 < month)
        {
            throw new ArgumentOutOfRangeException(null, "Month number is out of range 1..12");
        }
        *(ushort*)b = year;
        *(ushort*)((nint)b + 2) = month;
        *(ushort*)((nint)b + 4) = day;
        return b;
    }

    /// <summary>
    /// gregorian_calendar::day_number: the day count of the year, month and day at offsets 0, 2
    /// and 4; 2000-01-01 gives 2451545.
    /// </summary>
    internal static unsafe uint GregorianCalendar_DayNumber(boost.date_time.YearMonthDay* ymd)
    {
        ushort year = *(ushort*)ymd;
        ushort month = *(ushort*)((nint)ymd + 2);
        ushort day = *(ushort*)((nint)ymd + 4);
        ushort a = (ushort)((14 - month) / 12);
        ushort y = (ushort)(year + 4800 - a);
        ushort m = (ushort)(month + 12 * a - 3);
        return (uint)(day + (153 * m + 2) / 5 + 365 * y + y / 4 - y / 100 + y / 400 - 32045);
    }

    /// <summary>
    /// int_adapter&lt;unsigned int&gt;::not_a_number(): the largest value less one.
    /// </summary>
    internal static uint DayNumber_NotANumber()
    {
        return uint.MaxValue - 1u;
    }

    /// <summary>
    /// int_adapter&lt;unsigned int&gt;::pos_infinity(): the largest value.
    /// </summary>
    internal static uint DayNumber_PosInfinity()
    {
        return uint.MaxValue;
    }

    // basic_streambuf keeps its six pointers behind indirections: the get area's first, next and
    // count at offsets 16, 32 and 48, the put area's at 20, 36 and 52.

    /// <summary>
    /// eback().
    /// </summary>
    internal static unsafe sbyte* StreamBuf_Eback(NarrowStreamBuf* a)
    {
        return **(sbyte***)((nint)a + 16);
    }

    /// <summary>
    /// gptr().
    /// </summary>
    internal static unsafe sbyte* StreamBuf_Gptr(NarrowStreamBuf* a)
    {
        return **(sbyte***)((nint)a + 32);
    }

    /// <summary>
    /// egptr(): the next pointer plus the count left.
    /// </summary>
    internal static unsafe sbyte* StreamBuf_Egptr(NarrowStreamBuf* a)
    {
        return **(sbyte***)((nint)a + 32) + **(int**)((nint)a + 48);
    }

    /// <summary>
    /// pptr().
    /// </summary>
    internal static unsafe sbyte* StreamBuf_Pptr(NarrowStreamBuf* a)
    {
        return **(sbyte***)((nint)a + 36);
    }

    internal static unsafe sbyte* StreamBuf_Pptr(streambuf* a)
    {
        return StreamBuf_Pptr((NarrowStreamBuf*)a);
    }

    /// <summary>
    /// epptr().
    /// </summary>
    internal static unsafe sbyte* StreamBuf_Epptr(NarrowStreamBuf* a)
    {
        return **(sbyte***)((nint)a + 36) + **(int**)((nint)a + 52);
    }

    /// <summary>
    /// gbump(_Off): the next pointer moves, the count left shrinks by the same amount.
    /// </summary>
    internal static unsafe void StreamBuf_Gbump(NarrowStreamBuf* a, int _Off)
    {
        **(int**)((nint)a + 48) -= _Off;
        **(sbyte***)((nint)a + 32) += _Off;
    }

    /// <summary>
    /// setg(_First, _Next, _Last).
    /// </summary>
    internal static unsafe void StreamBuf_Setg(NarrowStreamBuf* a, sbyte* _First, sbyte* _Next, sbyte* _Last)
    {
        **(sbyte***)((nint)a + 16) = _First;
        **(sbyte***)((nint)a + 32) = _Next;
        **(int**)((nint)a + 48) = (int)(_Last - _Next);
    }

    /// <summary>
    /// setp(_First, _Last): the put area starts empty.
    /// </summary>
    internal static unsafe void StreamBuf_Setp(NarrowStreamBuf* a, sbyte* _First, sbyte* _Last)
    {
        **(sbyte***)((nint)a + 20) = _First;
        **(sbyte***)((nint)a + 36) = _First;
        **(int**)((nint)a + 52) = (int)(_Last - _First);
    }

    /// <summary>
    /// ~basic_ostringstream, entered through its virtual base (basic_ios at offset 80), so the
    /// stringbuf member at offset 4 lies 76 bytes back. ~basic_ostream does nothing.
    /// </summary>
    internal static unsafe void OStringStream_Destroy(OStringStream* a)
    {
        zc* buf = (zc*)((nint)a - 76);
        StringBuf_Tidy(buf);
        // ~basic_streambuf deletes the locale it allocated (offset 56).
        DeleteHeapLocale(*(void**)((nint)buf + 56));
    }

    /// <summary>
    /// ~basic_ios, that is ios_base's teardown: the callbacks hear erase_event, the word/pointer
    /// array and callback lists are freed, and the stream's locale is deleted. Layout: array list
    /// at 40, callback list at 44, locale at 48. _Stdstr (offset 4) is nonzero only for the
    /// runtime's own standard streams, which are never destroyed here.
    /// </summary>
    internal static unsafe void BasicIos_Destroy(NarrowBasicIos* a)
    {
        // Callback node: next at 0, index at 4, function at 8.
        for (void* node = *(void**)((nint)a + 44); node != null; node = *(void**)node)
        {
            ((delegate*<int, NarrowBasicIos*, int, void>)(*(nint*)((nint)node + 8)))(0, a, *(int*)((nint)node + 4));
        }
        void* next;
        for (void* node = *(void**)((nint)a + 40); node != null; node = next)
        {
            next = *(void**)node;
            delete(node);
        }
        *(int*)((nint)a + 40) = 0;
        for (void* node = *(void**)((nint)a + 44); node != null; node = next)
        {
            next = *(void**)node;
            delete(node);
        }
        *(int*)((nint)a + 44) = 0;
        DeleteHeapLocale(*(void**)((nint)a + 48));
    }

    /// <summary>
    /// delete of a heap std::locale: its implementation (a facet, count at offset 4) loses one
    /// reference under the locale lock and is freed when none is left; a count of -1 is never
    /// changed.
    /// </summary>
    static unsafe void DeleteHeapLocale(void* locale)
    {
        if (locale == null)
        {
            return;
        }
        ReleaseLocaleImp(*(void**)locale);
        delete(locale);
    }
}

/// <summary>
/// The XmlSerializer form of ProtectedRegInfo: its two wide strings, the base64 text of the
/// protected name and key.
/// </summary>
public class SerializableProtectedRegInfo
{
    public SerializableProtectedRegInfo()
    {
    }

    internal unsafe SerializableProtectedRegInfo(ProtectedRegInfo* info)
    {
        // Two wide strings, at offsets 0 and 28, as ProtectedRegInfo_Assign copies them.
        Name = Module1.MarshalWideString((std.WideString*)info);
        Key = Module1.MarshalWideString((std.WideString*)((byte*)info + 28));
    }

    public string Name { get; set; }

    public string Key { get; set; }
}
