/*
 * Checks the small containers through their calls and through their raw fields, reading counts and
 * sizes at the int offsets the containers use. It also covers the sort callbacks, the message
 * wrappers and the file wrappers. The file test works in its own temporary folder and deletes it
 * afterwards.
 */
using System.IO;
using Xunit;

// The small containers, sort callbacks and file wrappers.
public unsafe class ContainerTests
{
    [Fact]
    public void StackHoldsAHundredRecords()
    {
        // The stack takes 4-byte entries and holds 100, so the 101st push answers -1.
        var stack = Module1.InitStack(Native.New<Stack>(), 4);
        Assert.Equal(1, Module1.IsStackEmpty(stack));
        for (var i = 0; i < 100; i++)
            Assert.Equal(0, Module1.PushStack(stack, &i));
        var extra = 7;
        Assert.Equal(-1, Module1.PushStack(stack, &extra));
        int top;
        // Pop returns the last entry pushed, 99, and drops the count to 99.
        Module1.PopStack(stack, &top);
        Assert.Equal((99, 99), (top, stack->entryCount));
        Module1.ClearStack(stack);
        Assert.Equal(1, Module1.IsStackEmpty(stack));
        top = 5;
        // Popping an empty stack leaves the out value as it was, so top stays 5.
        Module1.PopStack(stack, &top);
        Assert.Equal(5, top);

        var strings = Module1.InitStrings(Native.New<Strings>(), 8, 4);
        Assert.Equal((8, 4, 0), (strings->curSize, strings->incCnt, strings->numLines));
        Assert.True(strings->ptrs != null);
    }

    [Fact]
    public void LongsPointersIntsAndDates()
    {
        var longs = Native.New<Longs>();
        // With no grow step set, AddLong grows by 16, so 40 adds resize at counts 0, 16 and 32.
        for (var i = 0; i < 40; i++)
            Assert.Equal(0, Module1.AddLong(longs, i * 3));
        Assert.Equal(39 * 3, Module1.GetLong(longs, 39));
        // Index 40 equals the count, so GetLong answers -1.
        Assert.Equal(-1, Module1.GetLong(longs, 40));
        Assert.Equal(1, Module1.ContainsLong(longs, 27));
        Assert.Equal(0, Module1.ContainsLong(longs, 28));

        var pointers = Native.New<Pointers>();
        var a = Native.Str("a");
        var b = Native.Str("b");
        var c = Native.Str("c");
        Module1.AddPointer(pointers, a);
        Module1.AddPointer(pointers, b);
        Module1.AddPointer(pointers, c);
        // Removing index 1 shifts c down into slot 1; int 4 is the count.
        Module1.RemovePointer(pointers, 1);
        Assert.Equal(2, *((int*)pointers + 4));
        Assert.True(Module1.ToPointer(pointers, 1) == c);
        Module1.DeletePointers(pointers);
        Assert.Equal(0, *((int*)pointers + 4));
        Assert.Equal(0, Module1.AddPointer(pointers, Native.Str("d")));

        var ints = Module1.InitInts(Native.New<Ints>(), 10, 5);
        Assert.True(*(int*)ints != 0);
        // Int 4 of Ints is its allocated size, 10 here, and GrowInts adds the step of 5 to make
        // 15.
        Assert.Equal(10, *((int*)ints + 4));
        Module1.GrowInts(ints);
        Assert.Equal(15, *((int*)ints + 4));
        Module1.ClearInts(ints);
        Assert.Equal(0, *(int*)ints);

        var dates = Native.New<DateList>();
        Module1.AddDate(dates, 7, 4, 2024);
        Module1.AddDate(dates, 12, 31, 1999);
        int month, day, year;
        Assert.Equal(0, Module1.GetDate(dates, 1, &month, &day, &year));
        Assert.Equal((12, 31, 1999), (month, day, year));
        Assert.Equal(-1, Module1.GetDate(dates, 2, &month, &day, &year));
        Assert.Equal(0, Module1.GetVectorDate(dates, 0));
        // GetVectorDate copies the date into ints 6, 7 and 8 as month, day and year.
        Assert.Equal((7, 4, 2024), (*((int*)dates + 6), *((int*)dates + 7), *((int*)dates + 8)));
        Module1.DateListDestroy(dates);
        Assert.Equal(-1, Module1.GetVectorDate(dates, 0));
    }

    [Fact]
    public void SortCallbacksAndMakeUpper()
    {
        int one = 1, two = 2;
        Assert.Equal((-1, 1, 0), (Module1.LongCompare(&one, &two), Module1.LongCompare(&two, &one), Module1.LongCompare(&one, &one)));
        int big = 65537;
        // 65537 is 1 in its low 16 bits, so these answers hold only when the whole int is
        // compared.
        Assert.Equal((-1, 1), (Module1.intCompare(&two, &big), Module1.intCompare(&big, &two)));
        sbyte* apple = Native.Str("apple"), pear = Native.Str("pear");
        Assert.True(Module1.AlphaSort(&apple, &pear) < 0);
        // Only letters change case; the space and the digit pass through.
        Assert.Equal("APPLE 1", Native.Text(Module1.MakeUpper(Native.Str("apple 1"))));
    }

    [Fact]
    public void WindowWrappersPassMessagesOn()
    {
        var edit = Native.Window("EDIT");
        Module1.PostMessageA(edit, 0x102, 'o', 0);
        Module1.PostMessageA(edit, 0x102, 'k', 0);
        var msg = Native.New<tagMSG>();
        // 0x102 is WM_CHAR; the loop dispatches queued messages until GetMessage answers 0, so
        // both posted characters reach the edit before the sent '!', giving "ok!".
        while (Module1.GetMessage(msg, null, 0, 0) != 0)
            Module1.DispatchMessage(msg);
        Module1.SendMessage(edit, 0x102, '!', 0);
        var text = stackalloc sbyte[16];
        Module1.GetWindowTextA(edit, text, 16);
        Assert.Equal("ok!", Native.Text(text));
        // MessageBox answers 1, and the stub records its text.
        Assert.Equal(1, Module1.MessageBox(null, Native.Str("Saved."), null, 0));
        Assert.Equal("Saved.", Native.LastMessageBox());
    }

    [Fact]
    public void FileWrappersCopyMoveAndDelete()
    {
        var dir = Path.Combine(Path.GetTempPath(), "wl-files-" + System.Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        try
        {
            var first = Path.Combine(dir, "a.txt");
            File.WriteAllText(first, "data");
            // A last argument of 1 makes CopyFile refuse an existing target, so the second copy to
            // b.txt answers 0.
            Assert.Equal(1, Module1.CopyFile(Native.Str(first), Native.Str(Path.Combine(dir, "b.txt")), 1));
            Assert.Equal(0, Module1.CopyFile(Native.Str(first), Native.Str(Path.Combine(dir, "b.txt")), 1));
            Assert.Equal(1, Module1.MoveFile(Native.Str(Path.Combine(dir, "b.txt")), Native.Str(Path.Combine(dir, "c.txt"))));
            Assert.Equal("data", File.ReadAllText(Path.Combine(dir, "c.txt")));
            Assert.Equal(1, Module1.DeleteFile(Native.Str(first)));
            // Deleting a file that is already gone answers 0.
            Assert.Equal(0, Module1.DeleteFile(Native.Str(first)));
            Assert.False(File.Exists(Path.Combine(dir, "b.txt")));
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}
