using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    // index of the plot variable whose data begins earliest
    internal static unsafe int FirstStartingVariable(Plot* plot)
    {
        // Starts from index 0, so a plot with no variables also gets 0.
        int first = 0;
        for (int i = 1; i < plot->varCount; i = i + 1)
            if (IsBefore(&plot->varID[i]->dataFile, &plot->varID[first]->dataFile))
                first = i;
        return first;
    }

    // index of the plot variable whose data ends latest
    internal static unsafe int LastEndingVariable(Plot* plot)
    {
        int last = 0;
        for (int i = 1; i < plot->varCount; i = i + 1)
            if (IsAfter(&plot->varID[i]->dataEnd, &plot->varID[last]->dataEnd))
                last = i;
        return last;
    }

    /* highest and lowest of a variable's values into v->high and v->low; -1 if it has none */
    static unsafe int FindHighLow(PlotVariable* v)
    {
        int found = 0;
        for (int i = 0; i < v->numValues; i = i + 1)
        {
            float value = v->values[i];
            // Values equal to -32768 are skipped and never reach high or low.
            if (value == -32768f)
                continue;
            // The first kept value seeds both bounds, so their old contents never count.
            if (found == 0 || value > v->high)
                v->high = value;
            if (found == 0 || value < v->low)
                v->low = value;
            found = 1;
        }
        // With no kept value, high and low keep what they held before.
        return found == 0 ? -1 : 0;
    }

    // find highest value
    internal static unsafe int FindHigh(PlotVariable* v)
    {
        // Fills both bounds, not only high.
        return FindHighLow(v);
    }

    // find lowest value
    internal static unsafe int FindLow(PlotVariable* v)
    {
        return FindHighLow(v);
    }

    // precipitation min/max: the bars rise from zero, so zero stays inside the range
    internal static unsafe int FindPrecipHigh(PlotVariable* v)
    {
        if (FindHighLow(v) == -1)
            return -1;
        // All-negative data, e.g. -3 to -1, gets high 0, so the range is -3..0.
        if (v->high < 0f)
            v->high = 0f;
        return 0;
    }

    internal static unsafe int FindPrecipLow(PlotVariable* v)
    {
        if (FindHighLow(v) == -1)
            return -1;
        // E.g. 0.2 to 1.5 gives low 0, so the range is 0..1.5.
        if (v->low > 0f)
            v->low = 0f;
        return 0;
    }
}
