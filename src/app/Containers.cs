// The list containers VectorsListsAndDialogs.cs builds on, on the layouts it reads:
// Longs (and Pointers, DateList) keep an int array at +4, the grow step at +8, the allocated size
// at +12 and the count at +16; Ints keeps its array at +0, grow step +8, count +12, size +16.
internal partial class Module1
{
    /// <summary>
    /// Grows before writing when there is no array yet or the count has reached the allocated size;
    /// the new size is the count plus the grow step, or plus 16 when the step is 0 or less, so with
    /// step 0 the 1st, 17th and 33rd adds resize to 16, 32 and 48. A failed realloc answers -1 and
    /// leaves the array and counts as they were.
    /// </summary>
    internal unsafe static int AddLong(Longs* a, int value)
    {
        int* p = (int*)a;
        if (p[1] == 0 || p[4] >= p[3])
        {
            int size = p[4] + (p[2] > 0 ? p[2] : 16);
            void* array = realloc((void*)p[1], (uint)(size * 4));
            if (array == null)
            {
                return -1;
            }
            p[1] = (int)array;
            p[3] = size;
        }
        ((int*)p[1])[p[4]] = value;
        p[4] = p[4] + 1;
        return 0;
    }

    /// <summary>
    /// An index at or past the count answers -1, the same value as a stored -1.
    /// </summary>
    internal unsafe static int GetLong(Longs* a, uint index)
    {
        int* p = (int*)a;
        if (index >= (uint)p[4])
        {
            return -1;
        }
        return ((int*)p[1])[index];
    }

    internal unsafe static int ContainsLong(Longs* a, int value)
    {
        for (uint i = 0U; i < (uint)(*((int*)a + 4)); i++)
        {
            if (GetLong(a, i) == value)
            {
                return 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// With no array yet it allocates the current size; otherwise it adds the grow step, so size 10
    /// with step 5 becomes 15. If realloc fails, nothing changes.
    /// </summary>
    internal unsafe static void GrowInts(Ints* a)
    {
        int* p = (int*)a;
        int size = p[0] == 0 ? p[4] : p[4] + p[2];
        void* array = realloc((void*)p[0], (uint)(size * 4));
        if (array != null)
        {
            p[0] = (int)array;
            p[4] = size;
        }
    }

    internal unsafe static void DeletePointers(Pointers* a)
    {
        ClearPointers(a);
        *((int*)a + 3) = 0;
        *((int*)a + 4) = 0;
    }

    /// <summary>
    /// Zeroing the size and count makes the next AddLong reallocate before it writes, since 0 &gt;=
    /// 0.
    /// </summary>
    internal unsafe static void DeleteLongs(Longs* a)
    {
        ClearLongs(a);
        *((int*)a + 3) = 0;
        *((int*)a + 4) = 0;
    }

    /// <summary>
    /// The caller must pass an index below the count. Removing index 1 of three frees that entry,
    /// moves entry 2 down to 1 and leaves a count of 2.
    /// </summary>
    internal unsafe static void RemovePointer(Pointers* a, int index)
    {
        int* p = (int*)a;
        int* array = (int*)p[1];
        free((void*)array[index]);
        for (int i = index; i < p[4] - 1; i++)
        {
            array[i] = array[i + 1];
        }
        p[4] = p[4] - 1;
    }

    /// <summary>
    /// dataLists carries the DataLists address as an int. Index 0 is the head, and a chain shorter
    /// than the index answers null.
    /// </summary>
    internal unsafe static DataList* GetDataList(int dataLists, short index)
    {
        DataLists* lists = (DataLists*)dataLists;
        if (lists == null || index < 0 || index >= lists->numLists)
        {
            return null;
        }
        DataList* list = lists->listHeads;
        for (int i = 0; i < index && list != null; i++)
        {
            list = list->next;
        }
        return list;
    }
}
