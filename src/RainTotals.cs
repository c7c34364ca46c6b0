// The rain totals database's ordering, statistics and saving. Of the three 13-entry arrays (twelve
// months, then the year), +176 holds the average over the years that have a value, +228 the highest
// and +280 the lowest; a month with a negative (missing) value is left out.
internal partial class Module1
{
    private const int RainAverageOffset = 176;
    private const int RainHighestOffset = 228;
    private const int RainLowestOffset = 280;
    private const int RainFileNameOffset = 25;
    private const int WriteCreateTruncateBinary = 0x8301;

    /// <summary>
    /// Insertion sort of the record pointer array by year, through RainCompare, writing into the
    /// pointer array kept at +4 of the database.
    /// </summary>
    internal static unsafe void SortRainRecords(RainRecordPtrs* rainDb)
    {
        int count = *(int*)((byte*)rainDb + RainCountOffset);
        for (var i = 1; i < count; i++)
        {
            var record = (RainRecord*)ToPointer((Pointers*)rainDb, i);
            var j = i - 1;
            for (; j >= 0; j--)
            {
                var before = (RainRecord*)ToPointer((Pointers*)rainDb, j);
                // Stopping at an equal year keeps records of the same year in their existing
                // order.
                if (RainCompare(&before, &record) <= 0)
                    break;
                ((int*)*((int*)rainDb + 1))[j + 1] = (int)before;
            }

            ((int*)*((int*)rainDb + 1))[j + 1] = (int)record;
        }
    }

    internal static unsafe void ComputeRainStatistics(RainDatabase* rainDb)
    {
        var average = (float*)((byte*)rainDb + RainAverageOffset);
        var highest = (float*)((byte*)rainDb + RainHighestOffset);
        var lowest = (float*)((byte*)rainDb + RainLowestOffset);
        int count = *(int*)((byte*)rainDb + RainCountOffset);
        for (var field = 0; field < 13; field++)
        {
            // high and low start at 0, but the first counted value replaces both because years is
            // still 0.
            float sum = 0f, high = 0f, low = 0f;
            var years = 0;
            for (var recNo = 0; recNo < count; recNo++)
            {
                var record = (byte*)ToPointer((Pointers*)rainDb, recNo);
                var value = field < 12 ? ((float*)(record + RainMonthsOffset))[field] : *(float*)(record + RainTotalOffset);
                if (value < 0d)
                    continue;
                if (years == 0 || value > high)
                    high = value;
                if (years == 0 || value < low)
                    low = value;
                sum += value;
                years++;
            }

            // A field with no values gets 0 for its average, highest and lowest.
            average[field] = years == 0 ? 0f : sum / years;
            highest[field] = high;
            lowest[field] = low;
        }
    }

    // Save the records, one after another, to the file the database names.
    internal static unsafe void SaveRainDatabase(RainDatabase* rainDb)
    {
        // The file is created or truncated; when it cannot be opened nothing is written and
        // nothing is reported.
        var fd = _open((sbyte*)rainDb + RainFileNameOffset, WriteCreateTruncateBinary, S_IREAD | S_IWRITE);
        if (fd < 0)
            return;
        int count = *(int*)((byte*)rainDb + RainCountOffset);
        for (var recNo = 0; recNo < count; recNo++)
        {
            _write(fd, ToPointer((Pointers*)rainDb, recNo), (uint)RainRecordSize);
        }

        close(fd);
    }
}
