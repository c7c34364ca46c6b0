/*
 * Checks that initialising a daily summary fills its fields with sentinel extremes, and that the
 * span and packed time-of-day accessors accept in-range values and refuse others. The `ehn` and
 * average calls read back derived figures from the same records.
 */
using Xunit;

// Daily summary records.
public unsafe class DailySummaryTests
{
    [Fact]
    public void SummaryInitSpanAndPackedTimes()
    {
        var s = Native.New<DailySummary1Object>();
        Module1.InitDailySummary1(s);
        Assert.Equal((2, 32767, -32768), (s->recordSize, s->Tmax, s->TmaxTod));
        Assert.Equal((short)2047, Module1.GetSummaryTime(s, DailySummary1TimeValues.TempMax));
        Assert.True(Module1.SetSummarySpan(s, 1440));
        Assert.Equal((short)1440, Module1.GetSummarySpan(s));
        // 1441 is one past the 1440 just accepted; the refused set also leaves the span reading
        // -32768.
        Assert.False(Module1.SetSummarySpan(s, 1441));
        Assert.Equal((short)-32768, Module1.GetSummarySpan(s));

        Assert.True(Module1.SetSummaryTime(s, DailySummary1TimeValues.TempMax, 1234));
        Assert.True(Module1.SetSummaryTime(s, DailySummary1TimeValues.TempMin, 567));
        Assert.Equal((short)1234, Module1.GetSummaryTime(s, DailySummary1TimeValues.TempMax));
        Assert.Equal((short)567, Module1.GetSummaryTime(s, DailySummary1TimeValues.TempMin));
        Assert.Equal((short)2047, Module1.GetSummaryTime(s, DailySummary1TimeValues.HiIndoorTemp));
        // Index 18 lies outside the time enum, so the set is refused and the get returns -32768
        // rather than a packed slot.
        Assert.False(Module1.SetSummaryTime(s, (DailySummary1TimeValues)18, 1));
        Assert.Equal((short)-32768, Module1.GetSummaryTime(s, (DailySummary1TimeValues)18));

        Assert.Equal(-32768f, Module1.ehn(s, 0, true));
        s->Tmin = 100;
        // `windUnits` is module-wide state that later tests also see, so it is put back to 0
        // straight after use.
        Module1.windUnits = 3;
        Assert.Equal(16.09344f, Module1.ehn(s, 0, false), 4);
        Module1.windUnits = 0;

        var s2 = Native.New<DailySummary2Object>();
        Module1.InitDailySummary2(s2);
        Assert.Equal((3, -32768, 32767), (s2->recordSize, Module1.GetOutsideTempSummary(s2), s2->ExTempLow));
        var s0 = Native.New<DailySummaryObject>();
        // `avgTOut` is held in tenths: 725 reads back as 72.5.
        s0->avgTOut = 725;
        Assert.Equal(72.5f, Module1.GetAverageOutsideTemp(s0), 3);
    }
}
