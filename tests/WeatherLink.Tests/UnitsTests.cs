using Xunit;

public class UnitsTests
{
    [Fact]
    public void TemperatureFollowsTheSetting()
    {
        Module1.cnp = 1;
        Assert.Equal(100f, Module1.enm((short)2120, false), 3);
        Module1.cnp = 0;
        Assert.Equal(212f, Module1.enm((short)2120, false), 3);
    }

    [Fact]
    public unsafe void HeapPointersFitAnInt()
    {
        var p = Module1.malloc(100);
        Assert.True((long)p > 0 && (long)p < int.MaxValue);
        Module1.free(p);
    }
}
