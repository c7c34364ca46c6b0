/*
 * Covers data variables' label strings and colour slots, and lookup from a list element through
 * its set and variable indexes into the shared DataSets. It also covers high/low tracking, picking
 * a station's list, and what the destroy and clear calls give back to the heap. Every block comes
 * from the program's own heap, so a freed block can be seen being handed out again.
 */
using Xunit;

// Data variables, sets and lists.
public unsafe class DataListTests
{
    [Fact]
    public void VariableLabelsAndColours()
    {
        var v = Module1.InitDataVariable(Native.New<DataVariable>());
        Assert.True(Module1.SetVariableString(v, DataVariableStrings.UNITSTR, Native.Str("F")));
        // A longer unit label regrows the variable's buffer: "degrees F" leaves 10 bytes
        // allocated, nine characters plus the terminator.
        Assert.True(Module1.SetVariableString(v, DataVariableStrings.UNITSTR, Native.Str("degrees F")));
        Assert.Equal("degrees F", Native.Text(Module1.GetVariableString(v, DataVariableStrings.UNITSTR, null)));
        Assert.Equal(10, v->unitLabelAllocedBytes);
        Assert.True(Module1.SetVariableString(v, DataVariableStrings.NAMESTR, Native.Str("Temp Out")));
        var copy = stackalloc sbyte[32];
        // `GetVariableString` takes an optional output buffer; with one given it still yields the
        // name.
        Assert.Equal("Temp Out", Native.Text(Module1.GetVariableString(v, DataVariableStrings.NAMESTR, copy)));
        // Indexes outside the string and colour enums are refused, and an unknown colour slot
        // reads back as 0.
        Assert.False(Module1.SetVariableString(v, (DataVariableStrings)9, Native.Str("x")));
        Assert.True(Module1.SetVariableColor(v, DataVariableColors.MAXCOLOR, 0xFF00FFu));
        Assert.Equal(0xFF00FFu, Module1.GetVariableColor(v, DataVariableColors.MAXCOLOR));
        Assert.False(Module1.SetVariableColor(v, (DataVariableColors)7, 1u));
        Assert.Equal(0u, Module1.GetVariableColor(v, (DataVariableColors)7));
    }

    [Fact]
    public void ListsReachVariablesThroughTheirSets()
    {
        var sets = Module1.InitDataSets(Native.New<DataSets>());
        sets->sets = Native.New<DataSet>(2);
        sets->numSets = 2;
        // Only set 1 is initialised and given three variables; set 0 stays zeroed.
        Module1.InitDataSet(&sets->sets[1]);
        sets->sets[1].variables = Native.New<DataVariable>(3);
        sets->sets[1].numVariables = 3;
        Module1.SetVariableString(&sets->sets[1].variables[2], DataVariableStrings.NAMESTR, Native.Str("Rain"));

        var list = Module1.InitDataList(Native.New<DataList>(), sets);
        var first = Module1.InitDataListElement(Native.New<DataListElement>(), sets);
        var second = Module1.InitDataListElement(Native.New<DataListElement>(), sets);
        first->next = second;
        list->head = first;
        list->numVariables = 2;
        second->setNum = 1;
        second->varNum = 2;
        // Element index 1 is reached by following `head->next`; its set 1 and variable 2 resolve
        // to the variable named Rain.
        Assert.Equal("Rain", Native.Text(Module1.GetVariableString(Module1.GetListVariable(list, 1), DataVariableStrings.NAMESTR, null)));
        Assert.True(Module1.GetListVariable(list, 0) == null);   // set -1
        Assert.True(Module1.GetListVariable(list, 2) == null);   // past the list
        // Variable 3 is one past the set's three variables, so lookup fails even though the set
        // exists.
        second->varNum = 3;
        Assert.True(Module1.GetListVariable(list, 1) == null);   // past the set's variables
        // The count reports `numVariables`, 2, whether or not each element still resolves.
        Assert.Equal(2, Module1.GetDataListCount(list));

        // `UpdateHighLow` returns true only when a value extends the range: 5 is the first value,
        // -2 lowers the low, and 1 lies between them.
        Assert.True(Module1.UpdateHighLow(first, 5f));
        Assert.True(Module1.UpdateHighLow(first, -2f));
        Assert.False(Module1.UpdateHighLow(first, 1f));
        Assert.Equal((5f, -2f), (Module1.GetHighLow(first, true), Module1.GetHighLow(first, false)));
        Module1.SetElementsActive(list, true);
        Assert.True(first->active && second->active);

        var lists = Module1.InitDataLists(Native.New<DataLists>(), sets);
        lists->listHeads = list;
        list->next = Module1.InitDataList(Native.New<DataList>(), sets);
        lists->numLists = 2;
        // The station is a raw 1160-byte block. The int at byte 1148 holds the DataLists pointer,
        // which fits because the heap lies below 2 GiB. The short at byte 1152 picks a list by
        // index, so 1 gives the second list and 2, past `numLists`, gives null.
        var station = (Station*)Native.New<byte>(1160);
        *(int*)((byte*)station + 1148) = (int)lists;
        *(short*)((byte*)station + 1152) = 1;
        Assert.True(Module1.GetStationDataList(station) == list->next);
        *(short*)((byte*)station + 1152) = 2;
        Assert.True(Module1.GetStationDataList(station) == null);
    }

    // each block is free again: the next allocations of its size hand it out
    static bool Freed(uint size, params long[] blocks)
    {
        var handedOut = new System.Collections.Generic.List<long>();
        // Eight allocations of the same size are drawn, so a freed block is found even if other
        // blocks of that size were free first.
        for (var i = 0; i < 8; i++) handedOut.Add((long)Module1.malloc(size));
        return System.Array.TrueForAll(blocks, handedOut.Contains);
    }

    [Fact]
    public void DestroyingReleasesWhatIsOwned()
    {
        var v = Module1.InitDataVariable(Native.New<DataVariable>());
        v->myDataSets = Module1.InitDataSets(Native.New<DataSets>());
        v->myDataSets->sets = Module1.InitDataSet(Native.New<DataSet>());
        Module1.SetDataSetsTitle(v->myDataSets, Native.Str("Station"));
        var set = v->myDataSets->sets;
        // Destroying the variable also frees the DataSets it owns and their set array, so the
        // set's block is handed out again.
        Module1.DestroyDataVariable(v);
        Assert.True(Freed((uint)sizeof(DataSet), (long)set));

        var ds = Module1.InitDataSet(Native.New<DataSet>());
        // The lists are built with null sets, which the init calls accept.
        ds->myDataLists = Module1.InitDataLists(Native.New<DataLists>(), null);
        var list = ds->myDataLists->listHeads = Module1.InitDataList(Native.New<DataList>(), null);
        list->next = Module1.InitDataList(Native.New<DataList>(), null);
        list->head = Module1.InitDataListElement(Native.New<DataListElement>(), null);
        list->head->next = Module1.InitDataListElement(Native.New<DataListElement>(), null);
        long secondList = (long)list->next, secondElement = (long)list->head->next;
        // Clearing the set frees both lists and each element, so the second nodes, reachable only
        // through `next`, come back too.
        Module1.ClearDataSet(ds);
        Assert.True(Freed((uint)sizeof(DataList), secondList, secondElement));
    }
}
