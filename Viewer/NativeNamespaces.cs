// The std, boost, msclr and helper namespaces of the native code. Their classes are opaque:
// members are reached by byte offsets in Module1.

using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// An empty struct has size 1 in C#, so types without a Size are only used through pointers. A
    /// local of one would not hold the native object.
    /// </summary>
    internal struct _Iterator_base12 { }
    internal struct _Scalar_ptr_iterator_tag { }
    internal struct _Wrap_alloc { }
    internal struct forward_iterator_tag { }
    internal struct input_iterator_tag { }
    internal struct streambuf { }
    internal struct vector_base { }
    internal struct NarrowStreamBuf { }
    internal struct NarrowBasicIos { }
    internal struct basic_string { }
    internal struct ctype { }
    internal struct ostream { }
    internal struct wostream { }
    internal struct CharAllocator { }
    /// <summary>
    /// Size 4, the pointer width of the 32-bit layouts, gives sizeof and locals of this type the
    /// native byte count.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CharRangeIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CharRangeIteratorAlt { }
    internal struct ElementRecord { }
    internal struct NativeSwapHelperI { }
    internal struct _Container_base0 { }
    internal struct _Container_base12 { }
    internal struct _Container_base_aux { }
    internal struct _Container_proxy { }
    internal struct _Different_checked_iterator_base_type_tag { }
    internal struct _Fac_node { }
    internal struct _Iterator_base0 { }
    internal struct _Iterator_base_aux { }
    internal struct _Nonscalar_ptr_iterator_tag { }
    /// <summary>
    /// NarrowStringIterator must keep this same Size of 4, because the conversion below copies
    /// exactly sizeof of this struct out of it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct NarrowStringConstIterator
    {
        // The iterator converts to its const form, as in C++: both hold just the character pointer.
        public static unsafe implicit operator NarrowStringConstIterator(NarrowStringIterator it) { return *(NarrowStringConstIterator*)&it; }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct FileNameConstIterator { }
    internal struct FileNameIterator { }
    internal struct WideStringIteratorAlt { }
    internal struct WideStringIterator { }
    internal struct ConnectionBodyListConstIterator { }
    internal struct GroupMapConstIterator { }
    internal struct ViewerTrackedObjectIterator { }
    /// <summary>
    /// Module1.Storage reads these at 20, 52, 80, 112 and 204 of an activity. Name at 52 and
    /// UniqueName at 80 put adjacent strings 28 bytes apart.
    /// </summary>
    internal struct RecorderWideString { }
    /// <summary>
    /// ProtectedRegInfo and AbsolutePath each start with one and place their next member at 28.
    /// </summary>
    internal struct WideString { }
    internal struct ViewerTrackedObjectVector { }
    internal struct CharFormatItemVector { }
    internal struct ViewerTrackedObjectVectorValue { }
    internal struct di { }
    internal struct dm { }
    internal struct UIntVector { }
    internal struct CharFormatItemAllocator { }
    internal struct GroupKey { }
    internal struct dx { }
    internal struct dy { }
    internal struct ConnectionBodyListIterator { }
    internal struct UIntAllocator { }
    internal struct GroupMapIterator { }
    internal struct ConnectionBodyList { }
    internal struct GroupMapTree { }
    internal struct GroupMapValue { }
    internal struct em { }
    internal struct ConnectionBodyListValue { }
    internal struct eo
    {
        internal struct _Node { }
    }
    internal struct GroupMapTreeNodes
    {
        internal struct _Node { }
    }
    internal struct ConnectionBodyListIteratorBase { }
    internal struct GroupMapTreeValue { }
    internal struct ViewerTrackedObjectAllocator { }
    internal struct GroupMapNodeAllocator { }
    internal struct GroupMapIteratorBase { }
    internal struct exception { }
    internal struct GroupMap { }
    internal struct IntLess { }
    internal struct ConnectionBodyAllocator { }
    internal struct ConnectionBodyNodeAllocator { }
    internal struct ff { }
    /// <summary>
    /// Module1 keeps the length at 16 and the capacity at 20, with 15 as the empty capacity. A
    /// RegInfo holds two of these, 28 bytes apart.
    /// </summary>
    internal struct NarrowString { }
    internal struct WideStringAllocator { }
    internal struct WideStringVector { }
    internal struct WideStringVectorIterator { }
    internal struct NarrowCharAllocator { }
    internal struct NarrowStringValue { }
    internal struct locale
    {
        internal struct facet { }
        internal struct _Locimp { }
    }
    internal struct WideStringValue
    {
        internal struct _Bxty { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ActivityIdsIterator { }
    internal struct ActivityIdsVector { }
    internal struct SummarySolutionVector { }
    internal struct SummaryDocumentVector { }
    internal struct SummaryProjectVector { }
    internal struct SummaryWindowVector { }
    internal struct SessionSpansVector { }
    /// <summary>
    /// Size 8 gives locals of this type both native 32-bit words. Without it, a copy would move a
    /// single byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TrackedObjectIterator { }
    internal struct SummaryDocumentAllocator { }
    internal struct nl { }
    internal struct SummaryWindowAllocator { }
    internal struct nu { }
    internal struct nv { }
    internal struct nw { }
    internal struct nx { }
    internal struct ny { }
    internal struct ActivityIdsVectorValue { }
    internal struct SummarySolutionAllocator { }
    internal struct ActivityIdsAllocator { }
    internal struct oi { }
    internal struct ConnectionBodyListAlt
    {
        internal struct ConstIterator { }
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct Iterator { }
    }
    internal struct oq { }
    internal struct IntLessAlt { }
    internal struct ph { }
    internal struct pl { }
    internal struct pn { }
    internal struct pu { }
    internal struct pv { }
    internal struct ConnectionBodyListAltIteratorBase { }
    internal struct pz { }
    internal struct qa { }
    internal struct qb { }
    internal struct qc { }
    internal struct qe { }
    internal struct qf { }
    internal struct qg { }
    internal struct qj { }
    internal struct qk { }
    internal struct TrackedObjectAllocator { }
    internal struct random_access_iterator_tag { }
    internal struct rq { }
    namespace tr1
    {
        internal struct _Bitmap { }
        /// <summary>
        /// With no named members, values come only from casts, with int as the underlying type.
        /// </summary>
        internal enum _Node_flags { }
        internal struct _Root_node { }
        internal struct RegexTraits { }
        internal struct BasicRegex { }
        internal struct RegexTraitsAlt { }
        internal struct atn { }
        namespace regex_constants
        {
            /// <summary>
            /// Values follow declaration order, from error_collate = 0 through error_syntax = 14.
            /// Inserting or moving a name renumbers every name after it.
            /// </summary>
            internal enum error_type { error_collate, error_ctype, error_escape, error_backref, error_brack, error_paren, error_brace, error_badbrace, error_range, error_space, error_badrepeat, error_complexity, error_stack, error_parse, error_syntax }
            /// <summary>
            /// Flags of these two types can only be built by casting, since no names are declared.
            /// </summary>
            internal enum match_flag_type { }
            internal enum syntax_option_type { }
        }
        internal struct VoidFunction { }
        internal struct VoidFunctionImpl { }
        internal struct VoidFunctionCallable { }
    }
    internal struct LockedObjectsBackInserter { }
    internal struct LockedObjectsAllocator { }
    internal struct TrackedObjectVector { }
    internal struct vn { }
    internal struct vq { }
    internal struct TrackedObjectIteratorBase { }
    internal struct vs { }
    /// <summary>
    /// Keep Size 4 in step with NarrowStringConstIterator, which reinterprets this struct's bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct NarrowStringIterator { }
    internal struct CharDequeIterator { }
    internal struct CharDequeConstIterator { }
    internal struct CharDeque { }
    internal struct CharPointerAllocator { }
    internal struct ContainerProxyAllocator { }
    internal struct xu { }
    internal struct WideStringDequeIteratorAlt { }
    internal struct WideStringDequeIterator { }
    internal struct RecorderActivityIdsVector { }
    internal struct WideStringDeque { }
    internal struct RecorderActivityIdsAllocator { }
    internal struct yn { }
    internal struct FileNameVectorValue { }
    internal struct yp { }
    internal struct yq { }
    internal struct yr { }
}
namespace boost
{
    namespace _mfi
    {
        internal struct ControllerMemberFunction { }
    }
    namespace algorithm
    {
        namespace detail
        {
            internal struct FindIteratorBase { }
            internal struct is_classifiedF { }
            internal struct EmptyCharFormatter { }
            internal struct CharFirstFinder { }
            internal struct EmptyCharContainer { }
            internal struct CharFindFormatStore { }
        }
        internal struct is_equal { }
    }
    internal struct OptionalSolutionInfoAlt { }
    internal struct OptionalWindowInfo { }
    internal struct OptionalDocumentInfoAlt { }
    internal struct OptionalProjectInfoAlt { }
    namespace assign_detail
    {
        internal struct WideStringGenericList { }
        internal struct RecorderWideStringGenericList { }
    }
    internal struct ParseStateFacade { }
    internal struct WideStringsIsArray { }
    internal struct WideStringsIsConst { }
    internal struct bad_function_call { }
    internal struct VoidWeakPtrVariant
    {
        internal struct has_fallback_type_ { }
    }
    internal struct VoidSharedPtrVariant
    {
        internal struct convert_copy_into { }
        internal struct has_fallback_type_ { }
    }
    internal struct VoidSlotFunction { }
    internal struct VoidSharedPtr { }
    internal struct VoidSlotFunctionBase { }
    /// <summary>
    /// A RegInfo of two 28-byte strings (name at 0, key at 28) takes 56 of these 60 bytes. The
    /// dialog code holds these as stack locals, so Size must match the native object.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 60)]
    internal struct OptionalRegInfo { }
    namespace date_time
    {
        internal struct YearMonthDay { }
        /// <summary>
        /// By declaration order, month_as_short_string = 0, month_as_long_string = 1 and
        /// month_as_integer = 2.
        /// </summary>
        internal enum month_format_spec { month_as_short_string, month_as_long_string, month_as_integer }
        internal struct GregorianDateBase { }
    }
    namespace detail
    {
        internal struct sp_array_base { }
        namespace aligned_storage
        {
            internal struct lq { }
            internal struct ul { }
        }
        namespace function
        {
            internal struct FunctionVtable { }
        }
        internal struct shared_count { }
        internal struct sp_any_pointer { }
        internal struct sp_counted_base { }
        internal struct ControllerMemberFunctionAddressRef { }
        internal struct uq { }
        internal struct ur { }
        namespace variant
        {
            internal struct apply_visitor_unrolled { }
            internal struct copy_into { }
            internal struct destroyer { }
            internal struct jw { }
            internal struct VoidWeakPtrBackupHolder { }
            internal struct VisitationEndStep { }
            internal struct VoidWeakPtrVariantVisitationStep { }
            internal struct VoidSharedPtrBackupHolder { }
            internal struct ForeignVoidSharedPtrBackupHolder { }
            internal struct VoidSharedPtrVariantVisitationStep { }
            internal struct ExpiredWeakPtrInvokeVisitor { }
            internal struct si { }
            internal struct sj { }
            internal struct su { }
            internal struct sw { }
        }
        internal struct vv { }
        internal struct vz { }
        internal struct weak_count { }
    }
    internal struct VoidSignalImplPtr { }
    internal struct VoidInvocationStatePtr { }
    internal struct ConnectionBodyPtr { }
    internal struct OptionalSlotGroup { }
    internal struct ConnectionListPtr { }
    internal struct VoidResultCombinerPtr { }
    namespace @foreach
    {
        internal struct WideStringsIsNoncopyable { }
        internal struct WideStringsIsLightweightProxy { }
        internal struct RecorderWideStringsIsNoncopyable { }
        internal struct RecorderWideStringsIsLightweightProxy { }
    }
    namespace foreach_detail_
    {
        internal struct auto_any_base { }
        internal struct WideStringsRvalueProbe { }
        internal struct WideStringsPointerAutoAny { }
        internal struct WideStringsType2Type { }
        internal struct SummaryWindowVectorRvalueProbe { }
        internal struct SummaryProjectVectorRvalueProbe { }
        internal struct SummaryDocumentVectorRvalueProbe { }
        internal struct RecorderWideStringsRvalueProbe { }
        internal struct RecorderWideStringsPointerAutoAny { }
        internal struct zc { }
    }
    internal struct function_base { }
    internal struct FalseTypeAlt { }
    namespace gregorian
    {
        internal struct date { }
        internal struct greg_month { }
    }
    namespace io
    {
        internal struct altstringbuf { }
        internal struct oaltstringstream
        {
            internal struct No_Op { }
        }
        internal struct bad_format_string { }
        namespace detail
        {
            internal struct CharFormatItem { }
            internal struct format_item_t { }
            internal struct stream_format_state { }
        }
        internal struct format_error { }
    }
    internal struct jv { }
    internal struct VariantStorage { }
    internal struct FalseType { }
    internal struct ln { }
    internal struct lv { }
    internal struct ReportPeriodSlotFunction { }
    internal struct OptionalInt { }
    namespace mpl
    {
        internal struct WideStringsNotArray { }
        internal struct WideStringsIsRvalue { }
        internal struct WideStringsNotNoncopyable { }
        internal struct WideStringsCopyableProxy { }
        internal struct WideStringsShouldCopy { }
        internal struct FalseTag { }
        internal struct FalseTagAlt { }
        internal struct TrueTag { }
        internal struct Int20 { }
        internal struct Int0 { }
        internal struct RecorderWideStringsNotArray { }
        internal struct RecorderWideStringsIsRvalue { }
        internal struct RecorderWideStringsNotNoncopyable { }
        internal struct RecorderWideStringsCopyableProxy { }
        internal struct RecorderWideStringsShouldCopy { }
    }
    namespace multi_index
    {
        namespace detail
        {
            internal struct scope_guard_impl_base { }
        }
    }
    internal struct VoidWeakPtrVariantAlt { }
    internal struct ni { }
    internal struct OptionalSolutionInfo { }
    internal struct OptionalEnvironmentInfo { }
    internal struct OptionalProjectInfo { }
    internal struct OptionalDocumentInfo { }
    namespace noncopyable_
    {
        internal struct noncopyable { }
    }
    internal struct ReportPeriodInvocationStatePtr { }
    internal struct ReportPeriodConnectionBodyPtr { }
    namespace optional_detail
    {
        internal struct optional_base { }
        internal struct OptionalSolutionInfoBase { }
        internal struct OptionalWindowInfoBaseAlt { }
        internal struct OptionalDocumentInfoBase { }
        internal struct asi { }
        internal struct asj { }
        internal struct OptionalProjectInfoBase { }
        internal struct asm { }
        internal struct asn { }
        internal struct OptionalLocaleBase { }
        internal struct OptionalRegInfoBase { }
        internal struct eb { }
        internal struct OptionalIntBase { }
        internal struct ev { }
        internal struct fe { }
        internal struct np { }
        internal struct nq { }
        internal struct nr { }
        internal struct OptionalWindowInfoBase { }
        internal struct OptionalEnvironmentInfoBase { }
        internal struct ProjectInfoStorage { }
        internal struct DocumentInfoStorage { }
        internal struct SolutionInfoStorage { }
        internal struct WindowInfoStorage { }
        internal struct EnvironmentInfoStorage { }
        internal struct RecorderOptionalVoidResultBase { }
        internal struct OptionalUIntBase { }
        internal struct OptionalVoidResultBase { }
        internal struct um { }
        internal struct OptionalRelativePathBase { }
        internal struct OptionalWideStringBase { }
        internal struct OptionalNarrowStringBase { }
        internal struct yl { }
        internal struct ym { }
        internal struct yr { }
    }
    internal struct pb { }
    internal struct SignalImplPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct InvocationStatePtr { }
    internal struct RecorderOptionalVoidResult { }
    internal struct LockedObjectsStorageAlt { }
    internal struct ConnectionBodyAltPtr { }
    internal struct ConnectionListAltPtr { }
    internal struct VoidResultCombinerAltPtr { }
    internal struct OptionalSlotGroupAlt { }
    namespace range_detail
    {
        internal struct xj { }
    }
    namespace signals2
    {
        internal struct VoidSignalSlot { }
        internal struct critical_section { }
        internal struct VoidSignalAlt { }
        namespace detail
        {
            internal struct GroupKeyLess { }
            internal struct connection_body_base { }
            internal struct VoidSignalImpl
            {
                internal struct invocation_janitor { }
                internal struct invocation_state { }
                internal struct slot_invoker { }
            }
            internal struct UniqueLock { }
            internal struct ConnectionList { }
            internal struct ConnectionBody { }
            internal struct foreign_void_shared_ptr { }
            internal struct foreign_void_weak_ptr { }
            internal struct ReportPeriodSignalImpl
            {
                internal struct invocation_janitor { }
                internal struct invocation_state { }
                internal struct slot_invoker { }
            }
            internal struct ReportPeriodConnectionList { }
            internal struct GroupKeyLessAlt { }
            internal struct VoidSignalImplAlt
            {
                internal struct invocation_janitor { }
                internal struct invocation_state { }
                internal struct slot_invoker { }
            }
            /// <summary>
            /// 148 bytes are reserved so that a value of this type, held in place, covers the whole
            /// native cache.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 148)]
            internal struct SlotCallIteratorCache { }
            internal struct LockedObjectsBuffer
            {
                internal struct members_type { }
            }
            internal struct ConnectionListAlt { }
            internal struct ConnectionBodyAlt { }
            internal struct tracked_objects_visitor { }
            // slot_call_iterator: current node, end node, cache, callable node.
            [StructLayout(LayoutKind.Sequential, Size = 16)]
            internal struct VoidSlotCallIterator { }
            internal struct VoidSlotCallIteratorCache { }
            internal struct uf
            {
                internal struct members_type { }
            }
            internal struct CombinerInvoker { }
            // slot_call_iterator: current node, end node, cache, callable node.
            [StructLayout(LayoutKind.Sequential, Size = 16)]
            internal struct ReportPeriodSlotCallIterator { }
            internal struct void_type { }
            internal struct ReportPeriodSlotCallIteratorCache { }
        }
        internal struct ReportPeriodSignalSlot { }
        internal struct ReportPeriodSignal { }
        internal struct mutex { }
        internal struct ActivitySignal { }
        internal struct VoidResultCombinerAlt { }
        /// <summary>
        /// Link_Construct builds one in place at offset 0 of a Link. The 16 bytes up to the
        /// hyperlink handle are its room.
        /// </summary>
        internal struct VoidSignal { }
        internal struct slot_base { }
        internal struct VoidResultCombiner { }
    }
    internal struct OptionalUInt { }
    internal struct ug { }
    internal struct LockedObjectsStorage { }
    internal struct VoidSlotCallIteratorFacade { }
    internal struct uw { }
    internal struct vc { }
    internal struct vd { }
    internal struct ve { }
    internal struct vf { }
    internal struct vg { }
    internal struct vh { }
    internal struct vi { }
    internal struct vj { }
    internal struct vk { }
    internal struct ReportPeriodSlotCallIteratorFacade { }
    internal struct wy { }
    internal struct xf { }
    internal struct CharRange { }
    internal struct OptionalRelativePath { }
    internal struct OptionalWideString { }
    internal struct OptionalNarrowString { }
    internal struct RecorderWideStringsIsArray { }
    internal struct RecorderWideStringsIsConst { }
}
namespace msclr
{
    internal struct WindowRoot { }
    internal struct ConnectionRoot { }
    internal struct CommandRoot { }
    internal struct ButtonRoot { }
    internal struct TextBoxRoot { }
    internal struct tz { }
    internal struct ua { }
    internal struct DatePickerRoot { }
    internal struct TreeViewRoot { }
    internal struct TimerRoot { }
}
namespace WinEvents
{
    // The monitor's event hook callback (WINEVENTPROC).
    [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
    internal delegate void EventProcDelegate(System.IntPtr hook, uint eventType, System.IntPtr hwnd, int idObject, int idChild, uint eventThread, uint eventTime);
}
namespace z
{
    /// <summary>
    /// This is the parameter type of the OnEmailSupport function pointer that AboutDialog_Construct
    /// passes to Signal_Connect.
    /// </summary>
    internal struct EmailSupportHandler { }
    internal struct ControllerBinding { }
}
namespace CrtImplementationDetails
{
    internal class ThisModule { }
}
namespace k
{
    internal struct CharArray { }
}
namespace aa
{
    internal struct GCHandleCookie { }
    internal struct ValueRoot { }
    /// <summary>
    /// Size 44 gives locals and arrays of this type the native byte count; without it they would
    /// take 1 byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 44)]
    internal struct SessionStatus { }
    /// <summary>
    /// Sized to the native 16 bytes for the same reason.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct nsession_t { }
    internal struct day_vector { }
    internal struct span_vector { }
    internal struct window_vector { }
    internal struct optional_uint { }
    internal struct vector_iterator { }
    /// <summary>
    /// Size 4, like the std iterators, so a copy carries the whole native iterator.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct vector_const_iterator { }
    internal struct format_item_vector { }
    internal struct stringbuf_member { }
    internal struct stringbuf_shared_ptr { }
    internal struct complex_control { }
    internal struct session_vector { }
    internal struct session_allocator { }
}
