using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using aa;

// The report's native layouts (32-bit):
//   UserActivityIDs (40): environment id 0, time 4, WorkItemIDs 8 (solution, project, document,
//     window: four optional<uint> 8 bytes apart).
//   UserActivitySpan and SessionStatus (44): session index 0, start 4, end 8, WorkItemIDs 12.
//     An open session's status is its pending span.
//   SessionSpans (20): environment id 0, vector<UserActivitySpan> 4.
//   SessionsManager (20): vector<SessionSpans>* 0 (its output), vector<SessionStatus> 4.
//   UserActivitySummary (16): vector of solutions. A solution, project or document (28): optional
//     id 0, time spent 8, vector of the next level 12; a Window (12): optional id 0, time spent 8.
//   SummaryManager (4): UserActivitySummary* 0.
internal partial class Module1
{
    /// <summary>
    /// A session ends when its environment stays idle longer than this.
    /// </summary>
    static readonly TimeSpan SessionIdleGap = TimeSpan.FromMinutes(5.0);

    static readonly string[] NodeNameQueries =
    {
        "SELECT FullName FROM Solution WHERE Id = @id",
        "SELECT Name FROM Project WHERE Id = @id",
        "SELECT FullName FROM Document WHERE Id = @id",
        "SELECT Caption FROM Window WHERE Id = @id",
    };

    /// <summary>
    /// signal_impl&lt;void (const ReportPeriod&amp;)&gt;::operator(): the slot invoker holds the period.
    /// </summary>
    internal static unsafe void ReportSignal_Invoke(int impl, ReportPeriod* period)
    {
        boost.signals2.detail.SlotCallIteratorCache cache;
        SlotInvoker_Construct((boost.signals2.detail.ReportPeriodSignalImpl.slot_invoker*)((byte*)&cache + 136), period);
        CallSlots<boost.signals2.detail.ReportPeriodSlotCallIterator>(impl, &cache, &Combiner_Invoke);
    }

    /// <summary>
    /// signal_impl::operator() of VoidSignal_Call and ReportSignal_Invoke, whose slot invoker the caller has built: the
    /// combiner gets the slot-call iterators (same layout in both) over the connection list.
    /// </summary>
    static unsafe void CallSlots<TIterator>(int impl, boost.signals2.detail.SlotCallIteratorCache* cache, delegate*<boost.signals2.detail.CombinerInvoker*, boost.signals2.VoidResultCombiner*, TIterator, TIterator, void> combine) where TIterator : unmanaged
    {
        boost.InvocationStatePtr state;
        InvocationStateCopy((void*)impl, &state);
        try
        {
            // The cache: result 0, tracked objects 4, slot invoker 136, connected and disconnected
            // counts 140 and 144.
            byte* c = (byte*)cache;
            OptionalVoid_Construct((boost.ug*)c);
            AutoBuffer_Construct((boost.signals2.detail.uf*)(c + 4));
            *(uint*)(c + 140) = 0;
            *(uint*)(c + 144) = 0;
            try
            {
                boost.signals2.detail.VoidSignalImplAlt.invocation_state* invocation = GetInvocationState(&state);
                // A list iterator keeps its node at 4.
                std.ConnectionBodyListAlt.Iterator node;
                int end = ((int*)ConnectionListEnd(GetConnectionBodies(invocation), &node))[1];
                TIterator first, last;
                int* f = (int*)&first;
                int* l = (int*)&last;
                f[0] = ((int*)ConnectionListBegin(GetConnectionBodies(invocation), &node))[1];
                l[0] = l[1] = l[3] = f[1] = f[3] = end;
                l[2] = f[2] = (int)c;
                SlotCallIteratorLockNextCallable(f);
                combine(null, InvocationState_GetCombiner((boost.signals2.detail.ReportPeriodSignalImpl.invocation_state*)invocation), first, last);
            }
            finally
            {
                AutoBuffer_Destroy((boost.signals2.detail.uf*)(c + 4), null);
            }
        }
        finally
        {
            ReleaseInvocationStatePtr(&state);
        }
    }

    internal static unsafe ReportPeriod* ReportPeriod_Construct(ReportPeriod* period, DateTime? start, DateTime? end)
    {
        TimeHandle_Construct((GCHandleCookie*)period, start);
        TimeHandle_Construct((GCHandleCookie*)((byte*)period + 4), end);
        return period;
    }

    internal static unsafe void ReportPeriod_Destroy(ReportPeriod* period)
    {
        FreeHandle((TextBoxHandle*)period);
        FreeHandle((TextBoxHandle*)((byte*)period + 4));
    }

    /// <summary>
    /// The time-spent tree of the period (whole days, start to end): the activity read from the
    /// database, cut into sessions and spans, summed per solution, project, document and window.
    /// </summary>
    internal static unsafe List<SpanNode> ReportSpanNodes(Storage* storage, ReportPeriod* period)
    {
        DateTime start = ReportPeriod_Start(period).Value.Date;
        DateTime end = ReportPeriod_End(period).Value.Date.AddDays(1.0);
        SqlCeConnection connection = GetConnectionFromHandle((ConnectionHandleSlot*)storage);
        nsession_t sessions = default(nsession_t);
        SessionsManager sessions_manager;
        SessionsManager_Construct(&sessions_manager, &sessions);
        UserActivitySummary summary;
        UserActivitySummary_Construct(&summary);
        SummaryManager summary_manager;
        SummaryManager_Construct(&summary_manager, &summary);
        // Activity within an idle gap outside the period still ends or starts its spans.
        UserActivityIdsVector activities;
        ReadActivity(&activities, connection, start - SessionIdleGap, end + SessionIdleGap);
        try
        {
            List<SpanNode> nodes = new List<SpanNode>();
            if (IsActivityIdsEmpty((std.ActivityIdsVector*)&activities))
            {
                return nodes;
            }
            std.ActivityIdsIterator activity;
            for (ActivityIdsBegin((std.ActivityIdsVector*)&activities, &activity); ActivityIdsPointer(&activity) != ((UserActivityIDs**)&activities)[1]; AdvanceActivityPointer(&activity))
            {
                SessionsManager_Add(&sessions_manager, ActivityIdsPointer(&activity));
            }
            SessionsManager_End(&sessions_manager);
            int* list = (int*)&sessions;
            for (byte* session = (byte*)list[0]; session != (byte*)list[1]; session += 20)
            {
                for (byte* span = (byte*)*(int*)(session + 4); span != (byte*)*(int*)(session + 8); span += 44)
                {
                    SummaryManager_Add(&summary_manager, (UserActivitySpan*)span, start, end);
                }
            }
            AddSpanNodes(nodes, connection, (int*)&summary, NodeType.Solution, 0);
            return nodes;
        }
        finally
        {
            TidyActivityIdsList((std.ActivityIdsVector*)&activities);
            SummaryManager_Destroy(&summary_manager);
            TidyUserActivitySummary(&summary);
            SessionsManager_Destroy(&sessions_manager);
            DestroySessionSpansList((std.SessionSpansVector*)&sessions);
        }
    }

    /// <summary>
    /// The activity from start to end in time order, as vector&lt;UserActivityIDs&gt;.
    /// </summary>
    static unsafe void ReadActivity(UserActivityIdsVector* activities, SqlCeConnection connection, DateTime start, DateTime end)
    {
        UserActivityIdsVector read;
        ResetContainer(&read);
        UserActivityIDs activity;
        byte* a = (byte*)&activity;
        TimeHandle_Construct((GCHandleCookie*)(a + 4));
        try
        {
            using (SqlCeCommand command = new SqlCeCommand("SELECT EnvironmentId, Time, SolutionId, ProjectId, DocumentId, WindowId FROM Activity WHERE Time >= @start AND Time < @end ORDER BY Time", connection))
            {
                AddParameter(command, "@start", SqlDbType.DateTime, start);
                AddParameter(command, "@end", SqlDbType.DateTime, end);
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        *(int*)a = reader.GetInt32(0);
                        TimeHandle_Assign((GCHandleCookie*)(a + 4), reader.GetDateTime(1));
                        for (int i = 0; i < 4; i++)
                        {
                            ResetOptional((boost.optional_detail.np*)(a + 8 + i * 8));
                            if (!reader.IsDBNull(2 + i))
                            {
                                int id = reader.GetInt32(2 + i);
                                AssignOptionalInt((boost.OptionalInt*)(a + 8 + i * 8), &id);
                            }
                        }
                        AppendActivity(&read, &activity);
                    }
                }
            }
            MoveContainerFrom(activities, &read);
        }
        finally
        {
            FreeHandle((TextBoxHandle*)(a + 4));
            TidyActivityIdsList((std.ActivityIdsVector*)&read);
        }
    }

    /// <summary>
    /// An activity within the idle gap of its environment's last one continues that session: the
    /// pending span runs on to it, and is kept when the work item changes. Otherwise the session
    /// ends at its last activity and a new one starts.
    /// </summary>
    internal static unsafe void SessionsManager_Add(SessionsManager* manager, UserActivityIDs* activity)
    {
        int* sessions = *(int**)manager;
        span_vector* statuses = (span_vector*)((byte*)manager + 4);
        uint environment = *(uint*)activity;
        DateTime time = (DateTime)TimeHandle_Get((GCHandleCookie*)((byte*)activity + 4));
        WorkItemIDs* ids = (WorkItemIDs*)((byte*)activity + 8);
        byte* status = (byte*)*(int*)statuses;
        byte* statuses_end = (byte*)*(int*)((byte*)statuses + 4);
        while (status != statuses_end && *(uint*)(sessions[0] + *(int*)status * 20) != environment)
        {
            status += 44;
        }
        int session;
        if (status != statuses_end && time - (DateTime)TimeHandle_Get((GCHandleCookie*)(status + 8)) <= SessionIdleGap)
        {
            TimeHandle_Assign((GCHandleCookie*)(status + 8), time);
            if (!AreWorkItemIdsNotEqual((WorkItemIDs*)(status + 12), ids))
            {
                return;
            }
            EmitSpan(sessions, (UserActivitySpan*)status);
            session = *(int*)status;
        }
        else
        {
            if (status != statuses_end)
            {
                EmitSpan(sessions, (UserActivitySpan*)status);
            }
            InitSessionSpans((SessionSpans*)AppendRaw(sessions, 20), environment);
            session = (sessions[1] - sessions[0]) / 20 - 1;
        }
        // The environment's new pending span starts at this activity, on its work item.
        SessionStatus pending;
        byte* p = (byte*)&pending;
        *(int*)p = session;
        TimeHandle_Construct((GCHandleCookie*)(p + 4), time);
        TimeHandle_Construct((GCHandleCookie*)(p + 8), time);
        for (int i = 0; i < 32; i += 8)
        {
            OptionalUint_Construct((optional_uint*)(p + 12 + i), (optional_uint*)((byte*)ids + i));
        }
        if (status != statuses_end)
        {
            SessionStatus_Assign((SessionStatus*)status, &pending);
        }
        else
        {
            SpanVector_PushBack(statuses, (UserActivitySpan*)p);
        }
        FreeHandle((TextBoxHandle*)(p + 4));
        FreeHandle((TextBoxHandle*)(p + 8));
    }

    /// <summary>
    /// The open sessions end at their last activity.
    /// </summary>
    internal static unsafe void SessionsManager_End(SessionsManager* manager)
    {
        for (byte* status = (byte*)*(int*)((byte*)manager + 4); status != (byte*)*(int*)((byte*)manager + 8); status += 44)
        {
            EmitSpan(*(int**)manager, (UserActivitySpan*)status);
        }
    }

    /// <summary>
    /// A pending span that lasted is kept in its session.
    /// </summary>
    static unsafe void EmitSpan(int* sessions, UserActivitySpan* span)
    {
        if ((DateTime)TimeHandle_Get((GCHandleCookie*)((byte*)span + 4)) < (DateTime)TimeHandle_Get((GCHandleCookie*)((byte*)span + 8)))
        {
            SpanVector_PushBack((span_vector*)(sessions[0] + *(int*)span * 20 + 4), span);
        }
    }

    /// <summary>
    /// Adds the part of the span inside [start, end) to its solution, project, document and window.
    /// </summary>
    internal static unsafe void SummaryManager_Add(SummaryManager* manager, UserActivitySpan* span, DateTime start, DateTime end)
    {
        DateTime from = LaterDate((DateTime)TimeHandle_Get((GCHandleCookie*)((byte*)span + 4)), start);
        DateTime to = EarlierDate((DateTime)TimeHandle_Get((GCHandleCookie*)((byte*)span + 8)), end);
        if (from >= to)
        {
            return;
        }
        int* nodes = *(int**)manager;
        for (int level = 0; level < 4; level++)
        {
            byte* node = SummaryNode(nodes, level, (optional_uint*)((byte*)span + 12 + level * 8));
            TimeSpentHandle_Assign((ValueRoot*)(node + 8), (TimeSpan)TimeSpentHandle_Get((ValueRoot*)(node + 8)) + (to - from));
            nodes = (int*)(node + 12);
        }
    }

    /// <summary>
    /// The node with this id at this level (solution 0 to window 3), added with no time spent when
    /// there is none yet.
    /// </summary>
    static unsafe byte* SummaryNode(int* nodes, int level, optional_uint* id)
    {
        uint size = level < 3 ? 28u : 12u;
        for (byte* node = (byte*)nodes[0]; node != (byte*)nodes[1]; node += size)
        {
            if (OptionalInt_Equal((boost.OptionalInt*)node, (boost.OptionalInt*)id))
            {
                return node;
            }
        }
        if (level == 3)
        {
            UserActivitySummary.Window window;
            byte* w = (byte*)&window;
            OptionalUint_Construct((optional_uint*)w, id);
            TimeSpentHandle_Construct((ValueRoot*)(w + 8), TimeSpan.Zero);
            WindowVector_PushBack((window_vector*)nodes, &window);
            FreeHandle((TextBoxHandle*)(w + 8));
            return (byte*)nodes[1] - 12;
        }
        byte* added = (byte*)AppendRaw(nodes, 28u);
        OptionalUint_Construct((optional_uint*)added, id);
        TimeSpentHandle_Construct((ValueRoot*)(added + 8), TimeSpan.Zero);
        if (level == 2)
        {
            WindowVector_Construct((window_vector*)(added + 12));
        }
        else
        {
            UserActivitySummary_Construct((UserActivitySummary*)(added + 12));
        }
        return added;
    }

    /// <summary>
    /// Room for one element at the end of a vector (begin 0, end 4, capacity end 8), for the caller
    /// to construct. A full vector grows by half into a new block; the elements move bit by bit,
    /// which carries their handles and buffers along.
    /// </summary>
    static unsafe void* AppendRaw(int* vector, uint size)
    {
        if (vector[1] == vector[2])
        {
            uint count = (uint)(vector[1] - vector[0]) / size;
            uint capacity = count + Math.Max(count / 2u, 1u);
            byte* block = (byte*)@new(capacity * size);
            memmove(block, (void*)vector[0], count * size);
            delete((void*)vector[0]);
            vector[0] = (int)block;
            vector[1] = (int)(block + count * size);
            vector[2] = (int)(block + capacity * size);
        }
        vector[1] += (int)size;
        return (void*)(vector[1] - (int)size);
    }

    /// <summary>
    /// One SpanNode per node, in the order first met, each level below its parent. A part the
    /// activity did not have (no solution, no document...) gets no node; its children take its level.
    /// </summary>
    static unsafe void AddSpanNodes(List<SpanNode> nodes, SqlCeConnection connection, int* vector, NodeType type, uint level)
    {
        uint size = type == NodeType.Window ? 12u : 28u;
        for (byte* node = (byte*)vector[0]; node != (byte*)vector[1]; node += size)
        {
            uint child_level = level;
            if (*node != 0)
            {
                TimeSpan time = (TimeSpan)TimeSpentHandle_Get((ValueRoot*)(node + 8));
                string name;
                using (SqlCeCommand command = new SqlCeCommand(NodeNameQueries[(int)type], connection))
                {
                    AddParameter(command, "@id", SqlDbType.Int, *(int*)(node + 4));
                    name = (string)command.ExecuteScalar();
                }
                // Solutions and documents are shown by their file names.
                if (type == NodeType.Solution || type == NodeType.Document)
                {
                    name = name.Substring(name.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                }
                nodes.Add(NewSpanNode(name, time, level, type));
                child_level = level + 1;
            }
            if (type != NodeType.Window)
            {
                AddSpanNodes(nodes, connection, (int*)(node + 12), type + 1, child_level);
            }
        }
    }

    static unsafe SpanNode NewSpanNode(string text, TimeSpan time, uint level, NodeType type)
    {
        byte* name = stackalloc byte[28];
        fixed (char* chars = text)
        {
            ConstructWideString((std.WideString*)name, chars, (uint)text.Length);
        }
        try
        {
            return new SpanNode((std.ElementRecord*)name, time, level, type);
        }
        finally
        {
            DestroyWideString((std.WideString*)name);
        }
    }

    /// <summary>
    /// _Destroy_range of the summary's solutions: their projects, then their time.
    /// </summary>
    internal static unsafe void DestroySolutionNodes(int first, int last, std.SummarySolutionAllocator* allocator, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; first != last; first += 28)
        {
            TidyProjectList((std.SummaryProjectVector*)(first + 12));
            FreeHandle((TextBoxHandle*)(first + 8));
        }
    }

    /// <summary>
    /// _Destroy_range of a project's documents: their windows, then their time.
    /// </summary>
    internal static unsafe void DestroyDocumentNodes(int first, int last, std.SummaryDocumentAllocator* allocator, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; first != last; first += 28)
        {
            TidyRecordList((std.SummaryWindowVector*)(first + 12));
            FreeHandle((TextBoxHandle*)(first + 8));
        }
    }

    /// <summary>
    /// _Destroy_range of a document's windows.
    /// </summary>
    internal static unsafe void DestroyWindowNodes(int first, int last, std.SummaryWindowAllocator* allocator, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; first != last; first += 12)
        {
            FreeHandle((TextBoxHandle*)(first + 8));
        }
    }

    /// <summary>
    /// _Destroy_range of UserActivityIDs: the time handle.
    /// </summary>
    internal static unsafe void DestroyActivityIdsRange(int first, int last, std.ActivityIdsAllocator* allocator)
    {
        for (; first != last; first += 40)
        {
            FreeHandle((TextBoxHandle*)(first + 4));
        }
    }

    /// <summary>
    /// ~Project: its documents, then its time.
    /// </summary>
    internal static unsafe void SummaryProject_Destroy(UserActivitySummarySorted.Project* project)
    {
        TidyEntryList((std.SummaryDocumentVector*)((byte*)project + 12));
        FreeHandle((TextBoxHandle*)((byte*)project + 8));
    }

    /// <summary>
    /// ~SessionSpans: the span vector at 4 is torn down as SessionsManager_Destroy tears down the same 44-byte records
    /// at the same offset.
    /// </summary>
    internal static unsafe void SessionSpans_Destroy(SessionSpans* spans) => SessionsManager_Destroy((SessionsManager*)spans);

    /// <summary>
    /// basic_format feed(int), behind operator%: the report formats its times itself and feeds no format, and
    /// boost.format's argument distribution is not in the files, so this is not supported.
    /// </summary>
    internal static unsafe complex_control* Format_Feed(complex_control* format, int* x) => throw new NotSupportedException("boost::format argument feeding");
}
