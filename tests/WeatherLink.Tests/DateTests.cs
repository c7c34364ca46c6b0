/*
 * Checks the calendar arithmetic on DateTime: day steps across month, year and leap boundaries,
 * minute arithmetic that carries into the date, and comparisons. Comparisons and day steps treat a
 * date whose `dateOnly` is zero as invalid. It also checks conversion to and from a packed year,
 * month and day integer.
 */
using Xunit;

// The DateTime struct's arithmetic, comparisons and packing.
public unsafe class DateTests
{
    static DateTime* Date(short month, short day, short year)
    {
        var d = Native.New<DateTime>();
        Module1.InitDateTime(d, month, day, year);
        return d;
    }

    [Fact]
    public void DaysMoveAcrossMonthAndYearEnds()
    {
        var d = Date(12, 31, 2023);
        Module1.AdvanceOneDay(d);
        Assert.Equal((1, 1, 2024), (d->month, d->day, d->year));
        d = Date(2, 28, 2024);
        Module1.AdvanceOneDay(d);
        Assert.Equal((2, 29), (d->month, d->day));
        // 1900 divides by 100 but not by 400, so it has no 29 February and the 28th steps to 1
        // March.
        d = Date(2, 28, 1900);
        Module1.AdvanceOneDay(d);
        Assert.Equal((3, 1), (d->month, d->day));
        d = Date(3, 1, 2023);
        Module1.GoBackOneDay(d);
        Assert.Equal((2, 28), (d->month, d->day));
        d = Date(1, 1, 2024);
        Module1.GoBackDays(d, 1);
        Assert.Equal((12, 31, 2023), (d->month, d->day, d->year));
        Assert.Equal(29, Module1.DaysInMonth(Date(2, 1, 2000)));
        Assert.Equal(30, Module1.DaysInMonth(Date(11, 1, 2023)));

        d = Date(12, 31, 2023);
        // `timeOfDay` counts minutes from midnight: 1430 plus 20 is 1450, past 1440. It wraps to
        // 10 and the date rolls into the next year; subtracting 20 undoes both.
        d->timeOfDay = 1430;
        Module1.AddMinutes(d, 20);
        Assert.Equal((10, 1, 1, 2024), (d->timeOfDay, d->month, d->day, d->year));
        Module1.SubtractMinutes(d, 20);
        Assert.Equal((1430, 31), (d->timeOfDay, d->day));
        // 1430 minutes splits into 23 hours and 50 minutes.
        Module1.UpdateHoursAndMinutes(d);
        Assert.Equal((23, 50), (d->hours, d->minutes));
    }

    [Fact]
    public void ComparisonsNeedValidDates()
    {
        var a = Date(5, 1, 2024);
        var b = Date(5, 1, 2024);
        b->timeOfDay = 10;
        Assert.True(Module1.IsBefore(a, b));
        Assert.False(Module1.IsAfter(a, b));
        Assert.True(Module1.IsSameDay(a, b));
        Assert.True(Module1.IsBeforeOrSame(a, a));
        Assert.True(Module1.IsAfter(Date(1, 1, 2025), b));
        Assert.True(Module1.IsDifferentDay(Date(5, 2, 2024), b));
        // With `dateOnly` cleared the comparisons return false, and `AdvanceOneDay` leaves the day
        // at 1 instead of stepping it.
        a->dateOnly = 0;
        Assert.False(Module1.IsBefore(a, b));
        Assert.False(Module1.IsSameDay(a, b));
        Module1.AdvanceOneDay(a);
        Assert.Equal(1, a->day);
    }

    [Fact]
    public void DatesPackAndCopy()
    {
        var d = Date(7, 4, 2024);
        var packed = Module1.GetPackedDate(d);
        // The year goes in the high 16 bits, the month in bits 8 to 15 and the day in the low
        // byte.
        Assert.Equal((2024 << 16) | (7 << 8) | 4, packed);
        var e = Native.New<DateTime>();
        Module1.SetDate(e, packed);
        Assert.True(Module1.IsSameDay(d, e));
        // A packed 0 leaves the date invalid, with `dateOnly` 0.
        Module1.SetDate(e, 0);
        Assert.Equal(0, e->dateOnly);
        d->timeOfDay = 75;
        Module1.InitDateTime(e, d);
        Assert.Equal((75, 7, 4, 2024), (e->timeOfDay, e->month, e->day, e->year));
        Module1.SetTimeFromHours(e, 13.5f);
        // 13.5 hours becomes 13 h 30 min, 810 minutes into the day.
        Assert.Equal((13, 30, 810), (e->hours, e->minutes, e->timeOfDay));
    }
}
