// The C++ library pieces the app's pointer vectors call: allocate n pointers with operator new,
// the "too long" throw, and the iterator base's initialiser.
internal partial class Module1
{
    /// <summary>
    /// Sizes the block at 4 bytes per pointer, so 10 pointers take 40 bytes. The product is a uint,
    /// so in an unchecked context a count of 2^30 or more wraps around. The pointer from new is
    /// returned as an int.
    /// </summary>
    internal unsafe static int AllocateWeatherDataObjectPtrs(uint count, int hint)
    {
        return (int)@new(count * 4U);
    }

    /// <summary>
    /// Same 4-bytes-per-pointer sizing as AllocateWeatherDataObjectPtrs.
    /// </summary>
    internal unsafe static int AllocateDailySummaryObjectPtrs(uint count, int hint)
    {
        return (int)@new(count * 4U);
    }

    internal unsafe static int AllocateWeatherDatabasePtrs(uint count, int hint)
    {
        return (int)@new(count * 4U);
    }

    internal unsafe static int AllocateStationPtrs(uint count, int hint)
    {
        return (int)@new(count * 4U);
    }

    /// <summary>
    /// Each TooLong helper throws InvalidOperationException with the same message and never
    /// returns.
    /// </summary>
    internal static void WeatherDataObjectPtrsTooLong()
    {
        throw new System.InvalidOperationException("vector<T> too long");
    }

    internal static void DailySummaryObjectPtrsTooLong()
    {
        throw new System.InvalidOperationException("vector<T> too long");
    }

    internal static void WeatherDatabasePtrsTooLong()
    {
        throw new System.InvalidOperationException("vector<T> too long");
    }

    internal static void StationPtrsTooLong()
    {
        throw new System.InvalidOperationException("vector<T> too long");
    }

    /// <summary>
    /// Each overload casts its iterator base to std._Iterator_base_aux* and hands it to
    /// IteratorBaseAuxInit, so all four share one initialiser.
    /// </summary>
    internal unsafe static void InitIteratorBase(DailySummaryObjectPtrIteratorBase* b)
    {
        IteratorBaseAuxInit((std._Iterator_base_aux*)b);
    }

    internal unsafe static void InitIteratorBase(WeatherDatabasePtrIteratorBase* b)
    {
        IteratorBaseAuxInit((std._Iterator_base_aux*)b);
    }

    internal unsafe static void InitIteratorBase(StationPtrIteratorBase* b)
    {
        IteratorBaseAuxInit((std._Iterator_base_aux*)b);
    }

    internal unsafe static void InitIteratorBase(BufferIteratorBase* b)
    {
        IteratorBaseAuxInit((std._Iterator_base_aux*)b);
    }
}
