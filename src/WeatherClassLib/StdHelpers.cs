// The C++ library's list and vector pieces DatesAndLists.cs calls, on the 32-bit layouts it
// reads (list node: next +0, prev +4, value +8; iterator: container, node +4; ExpModInfo 36 bytes).
internal partial class Module1
{
    /// <summary>
    /// The iterator's second int is its node's address, and the value sits 8 bytes into the node,
    /// past next and prev, so a node at 0x2000 yields 0x2008.
    /// </summary>
    internal unsafe static EventClass* diq(std.fs.ft* iterator)
    {
        return (EventClass*)(*(int*)((byte*)iterator + 4) + 8);
    }
    /// <summary>
    /// Same dereference as diq for the other list: the node address from byte 4, plus 8.
    /// </summary>
    internal unsafe static std.fs.fu* div(std.fv.fw* iterator)
    {
        return (std.fs.fu*)(*(int*)((byte*)iterator + 4) + 8);
    }
    internal unsafe static ModuleInfo* dly(std.gp.gq* iterator)
    {
        return (ModuleInfo*)(*(int*)((byte*)iterator + 4) + 8);
    }
    /// <summary>
    /// Steps the iterator one node on by replacing its node address with that node's first int, the
    /// next link.
    /// </summary>
    internal unsafe static void dhz(std.fs.ft* iterator)
    {
        *(int*)((byte*)iterator + 4) = *(int*)(*(int*)((byte*)iterator + 4));
    }
    internal unsafe static void dlo(std.gp.gq* iterator)
    {
        *(int*)((byte*)iterator + 4) = *(int*)(*(int*)((byte*)iterator + 4));
    }
    /// <summary>
    /// Each list node takes 12 bytes (next, prev and a 4-byte value), so 3 nodes ask for 36.
    /// </summary>
    internal unsafe static std.gf._Node* dje(uint _Count, int hint)
    {
        return (std.gf._Node*)@new(_Count * 12u);
    }
    internal unsafe static std.gg._Node* djf(uint _Count, int hint)
    {
        return (std.gg._Node*)@new(_Count * 12u);
    }
    internal unsafe static std.hi._Node* dnd(uint _Count, int hint)
    {
        return (std.hi._Node*)@new(_Count * 12u);
    }
    /// <summary>
    /// Pointer elements are 4 bytes each in this 32-bit layout.
    /// </summary>
    internal unsafe static CommandPtrs** dmz(uint _Count, int hint)
    {
        return (CommandPtrs**)@new(_Count * 4u);
    }
    /// <summary>
    /// ExpModInfo elements are 36 bytes each, so the count is scaled by hand.
    /// </summary>
    internal unsafe static ExpModInfo_Tag* dnb(uint _Count, int hint)
    {
        return (ExpModInfo_Tag*)@new(_Count * 36u);
    }
    internal static void dlg()
    {
        throw new System.InvalidOperationException("vector<T> too long");
    }
    internal static void dlr()
    {
        throw new System.InvalidOperationException("vector<T> too long");
    }
}
