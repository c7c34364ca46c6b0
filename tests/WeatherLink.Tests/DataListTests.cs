using Xunit;

// Job 7: data variables, sets and lists.
public unsafe class DataListTests
{
    [Fact]
    public void VariableLabelsAndColours()
    {
        var v = Module1.ddi(Native.New<DataVariable>());
        Assert.True(Module1.ddm(v, DataVariableStrings.UNITSTR, Native.Str("F")));
        Assert.True(Module1.ddm(v, DataVariableStrings.UNITSTR, Native.Str("degrees F")));
        Assert.Equal("degrees F", Native.Text(Module1.ddn(v, DataVariableStrings.UNITSTR, null)));
        Assert.Equal(10, v->unitLabelAllocedBytes);
        Assert.True(Module1.ddm(v, DataVariableStrings.NAMESTR, Native.Str("Temp Out")));
        var copy = stackalloc sbyte[32];
        Assert.Equal("Temp Out", Native.Text(Module1.ddn(v, DataVariableStrings.NAMESTR, copy)));
        Assert.False(Module1.ddm(v, (DataVariableStrings)9, Native.Str("x")));
        Assert.True(Module1.ddo(v, DataVariableColors.MAXCOLOR, 0xFF00FFu));
        Assert.Equal(0xFF00FFu, Module1.ddp(v, DataVariableColors.MAXCOLOR));
        Assert.False(Module1.ddo(v, (DataVariableColors)7, 1u));
        Assert.Equal(0u, Module1.ddp(v, (DataVariableColors)7));
    }

    [Fact]
    public void ListsReachVariablesThroughTheirSets()
    {
        var sets = Module1.ddw(Native.New<DataSets>());
        sets->sets = Native.New<DataSet>(2);
        sets->numSets = 2;
        Module1.ddq(&sets->sets[1]);
        sets->sets[1].variables = Native.New<DataVariable>(3);
        sets->sets[1].numVariables = 3;
        Module1.ddm(&sets->sets[1].variables[2], DataVariableStrings.NAMESTR, Native.Str("Rain"));

        var list = Module1.del(Native.New<DataList>(), sets);
        var first = Module1.def(Native.New<DataListElement>(), sets);
        var second = Module1.def(Native.New<DataListElement>(), sets);
        first->next = second;
        list->head = first;
        list->numVariables = 2;
        second->setNum = 1;
        second->varNum = 2;
        Assert.Equal("Rain", Native.Text(Module1.ddn(Module1.der(list, 1), DataVariableStrings.NAMESTR, null)));
        Assert.True(Module1.der(list, 0) == null);   // set -1
        Assert.True(Module1.der(list, 2) == null);   // past the list
        second->varNum = 3;
        Assert.True(Module1.der(list, 1) == null);   // past the set's variables
        Assert.Equal(2, Module1.GetDataListCount(list));

        Assert.True(Module1.dei(first, 5f));
        Assert.True(Module1.dei(first, -2f));
        Assert.False(Module1.dei(first, 1f));
        Assert.Equal((5f, -2f), (Module1.dej(first, true), Module1.dej(first, false)));
        Module1.dep(list, true);
        Assert.True(first->active && second->active);

        var lists = Module1.dfg(Native.New<DataLists>(), sets);
        lists->listHeads = list;
        list->next = Module1.del(Native.New<DataList>(), sets);
        lists->numLists = 2;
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
        for (var i = 0; i < 8; i++) handedOut.Add((long)Module1.malloc(size));
        return System.Array.TrueForAll(blocks, handedOut.Contains);
    }

    [Fact]
    public void DestroyingReleasesWhatIsOwned()
    {
        var v = Module1.ddi(Native.New<DataVariable>());
        v->myDataSets = Module1.ddw(Native.New<DataSets>());
        v->myDataSets->sets = Module1.ddq(Native.New<DataSet>());
        Module1.ddz(v->myDataSets, Native.Str("Station"));
        var set = v->myDataSets->sets;
        Module1.ddj(v);
        Assert.True(Freed((uint)sizeof(DataSet), (long)set));

        var ds = Module1.ddq(Native.New<DataSet>());
        ds->myDataLists = Module1.dfg(Native.New<DataLists>(), null);
        var list = ds->myDataLists->listHeads = Module1.del(Native.New<DataList>(), null);
        list->next = Module1.del(Native.New<DataList>(), null);
        list->head = Module1.def(Native.New<DataListElement>(), null);
        list->head->next = Module1.def(Native.New<DataListElement>(), null);
        long secondList = (long)list->next, secondElement = (long)list->head->next;
        Module1.dds(ds);
        Assert.True(Freed((uint)sizeof(DataList), secondList, secondElement));
    }
}
