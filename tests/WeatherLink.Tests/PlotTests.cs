/*
 * Tests the plot model, the axes and the real-time and text bars. Drawing goes to recording device
 * contexts made by `stub_create_dc`, whose calls come back as text, one call per line, and are
 * compared with the expected sequence. Plots accept variables by index up to fifteen, and the
 * high, low and date searches work across all of them. Axis objects are built as raw 496-byte
 * blocks with fields written at fixed byte offsets, so the tests depend on that layout.
 */
using Xunit;

// The plot model and its drawing.
public unsafe class PlotModelTests
{
    /// <summary>
    /// Builds a January 2024 variable running from startDay to endDay, with one spare zeroed slot
    /// past `numValues`.
    /// </summary>
    static PlotVariable* Variable(short startDay, short endDay, params float[] values)
    {
        var v = Native.New<PlotVariable>();
        Module1.InitDateTime(&v->dataFile, 1, startDay, 2024);
        Module1.InitDateTime(&v->dataEnd, 1, endDay, 2024);
        v->values = Native.New<float>(values.Length + 1);
        for (var i = 0; i < values.Length; i++) v->values[i] = values[i];
        v->numValues = values.Length;
        return v;
    }

    [Fact]
    public void VariablesDatesAndHighsAndLows()
    {
        var plot = Native.New<Plot>();
        // With `negateAll` set, each added variable is negated and the text direction is reversed,
        // as the second variable shows.
        plot->negateAll = 1;
        // A null variable is refused with -1; others get consecutive indexes, and `showVar`
        // follows the last one added.
        Assert.Equal(-1, Module1.AddPlotVariable(plot, null));
        Assert.Equal(0, Module1.AddPlotVariable(plot, Variable(5, 9, 3f, -32768f, 7f)));
        Assert.Equal(1, Module1.AddPlotVariable(plot, Variable(2, 20, -4f, 2f)));
        Assert.Equal((1, 1), (plot->reverseTextYIncrease, plot->varID[1]->negate));
        Assert.Equal(2, Module1.AddPlotVariable(plot, Variable(8, 12, 1f)));
        Assert.Equal(2, plot->showVar);

        var first = Native.New<DateTime>();
        Module1.FindOldestDate(plot, first);
        Assert.Equal(5, first->day);                 // a single plot starts with its first variable
        plot->isMulti = 1;
        Module1.FindOldestDate(plot, first);
        Assert.Equal(2, first->day);                 // a multi plot with the earliest
        // Both the earliest start, day 2, and the latest end, day 20, belong to variable 1.
        Assert.Equal((1, 1), (Module1.FirstStartingVariable(plot), Module1.LastEndingVariable(plot)));

        // The -32768 gap in variable 0 is skipped, giving a range of 3 to 7.
        Assert.Equal(0, Module1.FindHighs(plot));
        Assert.Equal((7f, 3f), (plot->varID[0]->high, plot->varID[0]->low));
        // `FindPrecipLows` keeps zero as variable 2's low although its only value is 1; `FindLows`
        // later sets the true minimum, 1.
        Assert.Equal(0, Module1.FindPrecipLows(plot));
        Assert.Equal((2f, -4f), (plot->varID[1]->high, plot->varID[1]->low));
        Assert.Equal(0f, plot->varID[2]->low);       // precipitation: zero stays in range
        Assert.Equal(0, Module1.FindPrecipHighs(plot));
        Assert.Equal(0, Module1.FindLows(plot));
        Assert.Equal(1f, plot->varID[2]->low);

        var newest = Native.New<DateTime>();
        Module1.InitDateTime(newest, 2, 1, 2024);
        // For a high/low plot, a date past every variable's end (1 February) comes back with
        // `aHour` 1. An earlier date (10 January) is moved to the latest end, day 20.
        plot->type = PlotType.plotHIGH_LOW;
        Module1.FindNewestDate(plot, newest);
        Assert.Equal(1, newest->aHour);
        Module1.InitDateTime(newest, 1, 10, 2024);
        Module1.FindNewestDate(plot, newest);
        Assert.Equal(20, newest->day);                // the latest end among the variables

        Module1.AddPlotVariable(plot, Variable(1, 1, -32768f));  // no data
        // Once a variable with no data is present, both searches report -1 for the whole plot.
        Assert.Equal(-1, Module1.FindHighs(plot));
        Assert.Equal(-1, Module1.FindPrecipLows(plot));
        for (var i = 4; i < 15; i++) Module1.AddPlotVariable(plot, Variable(1, 1, 1f));
        // Fifteen variables fill the plot, so a sixteenth is refused with -1.
        Assert.Equal(-1, Module1.AddPlotVariable(plot, Variable(1, 1, 1f)));

        int showVar = 3;
        Module1.AdjustShowVar(plot, &showVar, 5);
        Assert.Equal(3, showVar);
        Module1.AdjustShowVar(plot, &showVar, 3);
        Assert.Equal(0, showVar);
        showVar = 4;
        Module1.AdjustShowVar(plot, &showVar, 1);
        Assert.Equal(3, showVar);
    }

    [Fact]
    public void SubtitleRectangleStringsAndColours()
    {
        var plot = Native.New<Plot>();
        plot->g_h_dc = Native.stub_create_dc(1);
        // With an empty subtitle nothing is drawn at all.
        Module1.DrawSubtitle(plot);
        Assert.Equal("", Native.Record(plot->g_h_dc));
        Module1.strcpy(plot->subTitle, Native.Str("Pressure"));
        plot->offscreenDC.textColor = 0x123456;
        (plot->plotLeft, plot->plotRight, plot->plotTop, plot->intTextHeight) = (10, 110, 20, 12);
        // The subtitle is centred between `plotLeft` and `plotRight`, (10 + 110) / 2 = 60. It is
        // drawn in the offscreen text colour at a y of 38, from top 20 and text height 12.
        Module1.DrawSubtitle(plot);
        Assert.Equal("SetTextAlign 30\nSetTextColor 123456\nTextOut 60 38 Pressure\n", Native.Record(plot->g_h_dc));

        var dc = Native.stub_create_dc(1);
        var r = new tagRECT { left = 1, top = 2, right = 3, bottom = 4 };
        // The outline is traced as a closed path of lines from the top-left corner round to the
        // start, not as a filled rectangle.
        Module1.MyRectangle(dc, &r);
        Assert.Equal("MoveTo 1 2\nLineTo 3 2\nLineTo 3 4\nLineTo 1 4\nLineTo 1 2\n", Native.Record(dc));

        var buffer = Native.New<sbyte>(32);
        // FillAt copies a string at an offset and returns the index just past its terminator.
        // "abc" at 0 returns 4, and "de" at 4 returns 7, leaving byte 7 zero.
        Assert.Equal(4, Module1.FillAt(buffer, 0, Native.Str("abc")));
        Assert.Equal(7, Module1.FillAt(buffer, 4, Native.Str("de")));
        Assert.Equal(("abc", "de", 0), (Native.Text(buffer), Native.Text(buffer + 4), (int)buffer[7]));
        // Every space is removed, inner ones included.
        Assert.Equal("a1b", Native.Text(Module1.RemoveBlanks(Native.Str(" a 1  b "))));

        var colors = Native.New<StandardPlotColors>();
        Module1.LoadDefaultColors(colors);
        Assert.Equal((0x404040u, 0xC0C0C0u), (colors->colorMap[3].plotPenColor[6], colors->colorMap[3].backgroundPenColor));
        // Each colour maps to a grey with equal channels; white is capped at EBEBEB rather than
        // pure white.
        Assert.Equal(0x333333u, Module1.MakeGreyscale(0xFF0000u));
        Assert.Equal(0x595959u, Module1.MakeGreyscale(0x0000FFu));
        Assert.Equal(0xEBEBEBu, Module1.MakeGreyscale(0xFFFFFFu));  // never white
    }
}

// Axes.
public unsafe class AxisTests
{
    static int[] Ticks(int pixels, int divisions)
    {
        var ticks = new int[divisions + 1];
        // Ticks start at pixel 10 and the span is shared out with rounding, so steps are uneven.
        // 12 pixels over 4 ends at 21, and 5 pixels over 6 repeat pixels.
        fixed (int* t = ticks) Module1.AxisComputeTickPositions(null, 10, pixels, divisions, t);
        return ticks;
    }

    [Fact]
    public void TickPositions()
    {
        Assert.Equal(new[] { 10, 13, 16, 19, 21 }, Ticks(12, 4));
        Assert.Equal(new[] { 10, 11, 11, 12, 12, 13, 13 }, Ticks(5, 6));
        Assert.Equal(new[] { 10, 10, 10, 11 }, Ticks(2, 3));
    }

    static byte* Axis(HDC__* dc)
    {
        var a = Native.New<byte>(496);
        // Seven ints from byte 4 hold 0 to 60 in steps of 10; the grid and tick marks below are
        // drawn at these x positions.
        for (var i = 0; i < 7; i++) ((int*)(a + 4))[i] = 10 * i;
        *(int*)(a + 416) = 61;      // pixels
        *(int*)(a + 420) = 3;       // grid lines
        *(int*)(a + 424) = 2;       // ticks a line
        *(int*)(a + 428) = 50;      // grid length
        *(int*)(a + 436) = 5;       // start pixel, x
        *(int*)(a + 440) = 100;     // baseline
        *(HDC__**)(a + 448) = dc;
        *(uint*)(a + 456) = 0x808080;
        *(uint*)(a + 460) = 0xFFFFFF;
        return a;
    }

    [Fact]
    public void GridAndTickMarks()
    {
        var printer = Native.stub_create_dc(2);
        // On a printer context, three grid lines are drawn at 20 and 40, from baseline 100 up to y
        // 51, after the pen and background colours are selected.
        Module1.HorizontalAxisDrawGrid((HorizontalAxis*)Axis(printer));
        Assert.Equal("SelectPen 1 1 808080\nSetBkColor FFFFFF\nMoveTo 20 100\nLineTo 20 51\nMoveTo 40 100\nLineTo 40 51\n",
            Native.Record(printer));
        var screen = Native.stub_create_dc(1);
        var axis = Axis(screen);
        *(int*)(axis + 432) = 1;
        Module1.HorizontalAxisDrawGrid((HorizontalAxis*)axis);
        Assert.StartsWith("SelectPen 2 1 808080\n", Native.Record(screen));
        Assert.EndsWith("MoveTo 40 100\nLineTo 40 51\nMoveTo 60 100\nLineTo 60 51\n", Native.Record(screen));  // and the last line

        var dc = Native.stub_create_dc(1);
        // Every third position, 0, 30 and 60, gets a mark 4 pixels long below the baseline.
        Module1.HorizontalAxisDrawTickMarks((HorizontalAxis*)Axis(dc), 3, 4);
        Assert.Equal("MoveTo 0 100\nLineTo 0 104\nMoveTo 30 100\nLineTo 30 104\nMoveTo 60 100\nLineTo 60 104\n", Native.Record(dc));

        dc = Native.stub_create_dc(1);
        var vertical = Axis(dc);
        Module1.VerticalAxisDrawTickMarks((VerticalAxis*)vertical, 6, 4);
        *(int*)(vertical + 484) = 1;
        Module1.VerticalAxisDrawTickMarks((VerticalAxis*)vertical, 6, 4);
        Assert.Equal("MoveTo 5 0\nLineTo 1 0\nMoveTo 5 60\nLineTo 1 60\nMoveTo 5 0\nLineTo 9 0\nMoveTo 5 60\nLineTo 9 60\n", Native.Record(dc));
        dc = Native.stub_create_dc(2);
        Module1.VerticalAxisDrawGrid((VerticalAxis*)Axis(dc));
        Assert.Contains("MoveTo 5 20\nLineTo 54 20\nMoveTo 5 40\nLineTo 54 40\nMoveTo 5 60\nLineTo 54 60\n", Native.Record(dc));

        // After 5, the values 11 and 0 leave the interval at 5.
        Module1.VerticalAxisSetLabelInterval((VerticalAxis*)vertical, 5);
        Module1.VerticalAxisSetLabelInterval((VerticalAxis*)vertical, 11);
        Module1.VerticalAxisSetLabelInterval((VerticalAxis*)vertical, 0);
        Assert.Equal(5, *(int*)(vertical + 492));
    }
}

// The real-time bar and the text bar.
public unsafe class RealTimeBarTests
{
    static RealTimeBar* Bar(params RealTimeBarIcon[] icons)
    {
        var bar = Native.New<RealTimeBar>();
        bar->icons = Native.New<RealTimeBarIcon>(icons.Length);
        for (var i = 0; i < icons.Length; i++) bar->icons[i] = icons[i];
        bar->numIcons = icons.Length;
        bar->hdcMain = Native.stub_create_dc(1);
        (bar->top_edge, bar->extra_space, bar->width_of_thing, bar->bottom_edge_text, bar->TextHeight) = (0, 4, 20, 200, 16);
        return bar;
    }

    static RealTimeBarIcon Icon(float now, float before, float min, float max, int wind, string text) =>
        new RealTimeBarIcon { val1 = now, val2 = before, min = min, max = max, isWind = wind, iconText = Native.Str(text) };

    [Fact]
    public void AutoscaleTicksAndLabels()
    {
        var bar = Bar(Icon(50f, 40f, 32767f, -32768f, 0, "Temp"), Icon(12f, 8f, 32767f, -32768f, 1, "Wind"));
        (bar->maxAxis, bar->minAxis, bar->maxAxis2, bar->minAxis2, bar->hasWind) = (100f, 0f, 40f, 0f, 1);
        bar->text_colors[1] = 0xFF;
        // Rescaling shrinks each axis pair to the current values, temperature 50 and wind 12,
        // because the icons' limits are still at 32767 and -32768. The labels are then redrawn in
        // `text_colors` order.
        Module1.RescaleRealTimeBar(bar);
        Assert.Equal((50f, 50f, 12f, 12f), (bar->maxAxis, bar->minAxis, bar->maxAxis2, bar->minAxis2));
        Assert.Equal("SetTextColor 000000\nSetTextAlign 30\nTextOut 14 176 Temp\nSetTextColor 0000FF\nSetTextAlign 30\nTextOut 38 176 Wind\n",
            Native.Record(bar->hdcMain));

        var one = Bar(Icon(50f, 40f, 32767f, -32768f, 0, "Temp"));  // only the bottom bound moves
        (one->maxAxis, one->minAxis, one->maxAxis2, one->minAxis2, one->hasWind) = (40f, 0f, 60f, 5f, 1);
        Module1.RescaleRealTimeBar(one);
        Assert.Equal((40f, 50f, 60f, 5f), (one->maxAxis, one->minAxis, one->maxAxis2, one->minAxis2));

        var steady = Bar(Icon(50f, 40f, 32767f, -32768f, 0, "Temp"));
        (steady->maxAxis, steady->minAxis) = (40f, 60f);
        // When the value already lies between the two bounds, nothing changes and no labels are
        // redrawn.
        Module1.RescaleRealTimeBar(steady);
        Assert.Equal((40f, 60f), (steady->maxAxis, steady->minAxis));
        Assert.Equal("", Native.Record(steady->hdcMain));

        var va = (VerticalAxis*)Native.New<byte>(496);
        (va->maxAxis, va->minAxis, va->min_tick_value_to_plot, va->tick_size, va->vert_height) = (100f, 0f, 150, 2, 101);
        var ticks = Bar(Icon(50f, 40f, 20f, 80f, 0, "Temp"), Icon(50f, 40f, 32767f, 60f, 0, "Hum"));
        ticks->rtb_colors[0] = 0x00FF00;
        Module1.DrawHighLowTicks(ticks, va);
        Assert.Equal("SelectPen 0 2 00FF00\nMoveTo 4 130\nLineTo 24 130\nMoveTo 4 70\nLineTo 24 70\n", Native.Record(ticks->hdcMain));
        ticks->index = 1;
        ticks->hdcMain = Native.stub_create_dc(1);
        // A min of 32767 means none, so icon 1 gets only its max 60 at y 90. The pen colour comes
        // from `rtb_colors[1]`, still zero.
        Module1.DrawHighLowTicks(ticks, va);                                   // a maximum only
        Assert.Equal("SelectPen 0 2 000000\nMoveTo 28 90\nLineTo 48 90\n", Native.Record(ticks->hdcMain));
    }

    [Fact]
    public void ColoursAndTheTextBar()
    {
        var bar = Native.New<RealTimeBar>();
        Module1.SetBarColors(bar);
        Assert.Equal((0xFF0000, 0xFFFFFF, 0xFF0000, 2), (bar->lineColor, bar->barDC[1].textColor, bar->barDC[1].lineColor, bar->mouseMode));
        // The monochrome set overrides the colours just loaded, including the line colour and the
        // first pen.
        Module1.SetBarMonochrome(bar);
        Assert.Equal((0xFFFFFF, 0, 0xFFFFFF, 0xC0C0C0), (bar->lineColor, bar->barDC[0].textColor, bar->barDC[0].lineColor, bar->goodPen[0]));

        var tb = Native.New<TextBar>();
        tb->msg[0] = (sbyte)'x';
        // Init clears the old message and sets the defaults; `edd` then changes the message colour
        // and turns `SizeAdj` and `DateSty` off.
        Module1.InitTextBar(tb);
        Assert.Equal((0, 0xFFFFFF, 0x404040, 1, 1), (tb->msg[0], tb->clrLo, tb->clrMsg, tb->SizeAdj, tb->DateSty));
        Module1.edd(tb);
        Assert.Equal((0xFFFFFF, 0, 0), (tb->clrMsg, tb->SizeAdj, tb->DateSty));
        // A 200-character message is cut to 159 characters, leaving room for the terminator; a
        // short one is kept whole.
        Module1.SetTextBarMessage(tb, Native.Str(new string('m', 200)));
        Assert.Equal(159, Native.Text(tb->msg).Length);
        Module1.SetTextBarMessage(tb, Native.Str("Hello"));
        Assert.Equal("Hello", Native.Text(tb->msg));
    }
}
