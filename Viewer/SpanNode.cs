/*
 * A read-only tree row: a name copied from a native string record, plus time spent, nesting level
 * and node type.
 */
using System;

class SpanNode : ExpandableSelectableNode
{
    private string name;
    private TimeSpan time_spent;
    private uint level;
    private NodeType node_type;

    public unsafe SpanNode(std.ElementRecord* name, TimeSpan time_spent, uint level, NodeType node_type)
    {
        byte* raw = (byte*)name;
        uint length = *(uint*)(raw + 16);
        uint capacity = *(uint*)(raw + 20);
        // A capacity of 8 or more means the characters are behind the pointer stored at the
        // record's start; below that they sit inline in the record.
        char* chars = capacity >= 8u ? *(char**)raw : (char*)raw;
        if (length > int.MaxValue)
        {
            throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        this.name = new string(chars, 0, (int)length);
        this.time_spent = time_spent;
        this.level = level;
        this.node_type = node_type;
    }

    public string Name { get { return name; } }

    public TimeSpan TimeSpent { get { return time_spent; } }

    public uint Level { get { return level; } }

    public NodeType Type { get { return node_type; } }
}
