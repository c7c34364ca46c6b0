/*
 * Reads and updates a packed date record through fixed byte offsets, and gives thin accessors over
 * native list, vector and deque layouts used elsewhere in the program. Every date helper uses one
 * layout: a flag byte at offset 22 must be nonzero, year, month and day are shorts at offsets 20,
 * 16 and 18, and the short at offset 0 breaks ties within a day. The container helpers read begin,
 * end and size words straight from memory. They build iterators whose first word names the owning
 * container and whose second word holds a position, and they check that paired iterators share an
 * owner before comparing them. Two download routines fetch a station's archive data and either
 * copy it into a caller's buffer or return the open stream.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns true only when both records carry a nonzero flag and the first is strictly earlier.
    /// It compares year, then month, then day, then the short at offset 0, and stops at the first
    /// key that differs. Example: month 3 day 9 against month 3 day 10 of the same year returns
    /// true at the day test, without reading offset 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBefore(DateTime* date, DateTime* other)
    {
        bool result;
        // A zero flag on either side gives false whatever the other fields hold, so an unset
        // record never orders before anything.
        if (*(byte*)((void*)((IntPtr)date + 22)) == 0 || *(byte*)((void*)((IntPtr)other + 22)) == 0)
        {
            result = false;
        }
        else if (*(short*)((void*)((IntPtr)date + 20)) == *(short*)((void*)((IntPtr)other + 20)))
        {
            // Years are equal, so the month at offset 16 decides unless it also matches.
            if (*(short*)((void*)((IntPtr)date + 16)) == *(short*)((void*)((IntPtr)other + 16)))
            {
                if (*(short*)((void*)((IntPtr)date + 18)) == *(short*)((void*)((IntPtr)other + 18)))
                {
                    // The day also matches, so the short at offset 0 is the last key. Equal values
                    // give false because the test is strict.
                    if (*(short*)((void*)date) == *(short*)((void*)other))
                    {
                        result = false;
                    }
                    else if (*(short*)((void*)date) < *(short*)((void*)other))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else if (*(short*)((void*)((IntPtr)date + 18)) < *(short*)((void*)((IntPtr)other + 18)))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else if (*(short*)((void*)((IntPtr)date + 16)) < *(short*)((void*)((IntPtr)other + 16)))
            {
                result = true;
            }
            else
            {
                result = false;
            }
        }
        else if (*(short*)((void*)((IntPtr)date + 20)) < *(short*)((void*)((IntPtr)other + 20)))
        {
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }
    /// <summary>
    /// Uses the same key cascade as IsBefore, but records equal in all four keys return true. A
    /// zero flag still gives false, so an unset record does not even count as the same as itself.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBeforeOrSame(DateTime* date, DateTime* other)
    {
        bool result;
        if (*(byte*)((void*)((IntPtr)date + 22)) == 0 || *(byte*)((void*)((IntPtr)other + 22)) == 0)
        {
            result = false;
        }
        else if (*(short*)((void*)((IntPtr)date + 20)) == *(short*)((void*)((IntPtr)other + 20)))
        {
            if (*(short*)((void*)((IntPtr)date + 16)) == *(short*)((void*)((IntPtr)other + 16)))
            {
                if (*(short*)((void*)((IntPtr)date + 18)) == *(short*)((void*)((IntPtr)other + 18)))
                {
                    // Full equality on all four keys is the only case where the result differs
                    // from IsBefore.
                    if (*(short*)((void*)date) == *(short*)((void*)other))
                    {
                        result = true;
                    }
                    else if (*(short*)((void*)date) < *(short*)((void*)other))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else if (*(short*)((void*)((IntPtr)date + 18)) < *(short*)((void*)((IntPtr)other + 18)))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else if (*(short*)((void*)((IntPtr)date + 16)) < *(short*)((void*)((IntPtr)other + 16)))
            {
                result = true;
            }
            else
            {
                result = false;
            }
        }
        else if (*(short*)((void*)((IntPtr)date + 20)) < *(short*)((void*)((IntPtr)other + 20)))
        {
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }
    /// <summary>
    /// Mirror of IsBefore using greater-than at every key: true only when both flags are set and
    /// the first record is strictly later. Example: same year and month, day 12 against day 11,
    /// returns true at the day test.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAfter(DateTime* date, DateTime* other)
    {
        bool result;
        // As in the other comparisons, a zero flag on either record forces false rather than
        // ordering the record.
        if (*(byte*)((void*)((IntPtr)date + 22)) == 0 || *(byte*)((void*)((IntPtr)other + 22)) == 0)
        {
            result = false;
        }
        else if (*(short*)((void*)((IntPtr)date + 20)) == *(short*)((void*)((IntPtr)other + 20)))
        {
            if (*(short*)((void*)((IntPtr)date + 16)) == *(short*)((void*)((IntPtr)other + 16)))
            {
                if (*(short*)((void*)((IntPtr)date + 18)) == *(short*)((void*)((IntPtr)other + 18)))
                {
                    // The whole date and the offset-0 short are equal, which is not strictly
                    // later.
                    if (*(short*)((void*)date) == *(short*)((void*)other))
                    {
                        result = false;
                    }
                    else if (*(short*)((void*)date) > *(short*)((void*)other))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else if (*(short*)((void*)((IntPtr)date + 18)) > *(short*)((void*)((IntPtr)other + 18)))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else if (*(short*)((void*)((IntPtr)date + 16)) > *(short*)((void*)((IntPtr)other + 16)))
            {
                result = true;
            }
            else
            {
                result = false;
            }
        }
        else if (*(short*)((void*)((IntPtr)date + 20)) > *(short*)((void*)((IntPtr)other + 20)))
        {
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }
    /// <summary>
    /// Same cascade as IsAfter, but records equal in all four keys return true. A zero flag on
    /// either side still yields false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAfterOrSame(DateTime* date, DateTime* other)
    {
        bool result;
        if (*(byte*)((void*)((IntPtr)date + 22)) == 0 || *(byte*)((void*)((IntPtr)other + 22)) == 0)
        {
            result = false;
        }
        else if (*(short*)((void*)((IntPtr)date + 20)) == *(short*)((void*)((IntPtr)other + 20)))
        {
            if (*(short*)((void*)((IntPtr)date + 16)) == *(short*)((void*)((IntPtr)other + 16)))
            {
                if (*(short*)((void*)((IntPtr)date + 18)) == *(short*)((void*)((IntPtr)other + 18)))
                {
                    // Full equality is the only case where this differs from IsAfter.
                    if (*(short*)((void*)date) == *(short*)((void*)other))
                    {
                        result = true;
                    }
                    else if (*(short*)((void*)date) > *(short*)((void*)other))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else if (*(short*)((void*)((IntPtr)date + 18)) > *(short*)((void*)((IntPtr)other + 18)))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else if (*(short*)((void*)((IntPtr)date + 16)) > *(short*)((void*)((IntPtr)other + 16)))
            {
                result = true;
            }
            else
            {
                result = false;
            }
        }
        else if (*(short*)((void*)((IntPtr)date + 20)) > *(short*)((void*)((IntPtr)other + 20)))
        {
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }
    /// <summary>
    /// Compares only year, month and day and ignores the short at offset 0, returning true when any
    /// of the three differ. With a zero flag on either side it returns false, so IsDifferentDay and
    /// IsSameDay are both false for unset records and are not exact complements.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDifferentDay(DateTime* date, DateTime* other)
    {
        bool result;
        if (*(byte*)((void*)((IntPtr)date + 22)) == 0 || *(byte*)((void*)((IntPtr)other + 22)) == 0)
        {
            result = false;
        }
        else if (*(short*)((void*)((IntPtr)date + 20)) == *(short*)((void*)((IntPtr)other + 20)))
        {
            if (*(short*)((void*)((IntPtr)date + 16)) == *(short*)((void*)((IntPtr)other + 16)))
            {
                // Year and month match, so the day alone decides. Records that differ only at
                // offset 0 still count as the same day.
                if (*(short*)((void*)((IntPtr)date + 18)) == *(short*)((void*)((IntPtr)other + 18)))
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            else
            {
                result = true;
            }
        }
        else
        {
            result = true;
        }
        return result;
    }
    /// <summary>
    /// True only when both flags are set and year, month and day all match. The offset-0 short is
    /// not compared, so two records on the same day with different tie-break values give true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameDay(DateTime* date, DateTime* other)
    {
        bool result;
        if (*(byte*)((void*)((IntPtr)date + 22)) == 0 || *(byte*)((void*)((IntPtr)other + 22)) == 0)
        {
            result = false;
        }
        else if (*(short*)((void*)((IntPtr)date + 20)) == *(short*)((void*)((IntPtr)other + 20)))
        {
            if (*(short*)((void*)((IntPtr)date + 16)) == *(short*)((void*)((IntPtr)other + 16)))
            {
                if (*(short*)((void*)((IntPtr)date + 18)) == *(short*)((void*)((IntPtr)other + 18)))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
        }
        else
        {
            result = false;
        }
        return result;
    }
    /// <summary>
    /// Moves the record forward one calendar day in place, rolling the day into the month and the
    /// month into the year. A zero flag leaves the record untouched. A month outside 1 to 12
    /// matches no case and leaves the record unchanged as well.
    /// </summary>
    internal static unsafe void AdvanceOneDay(DateTime* date)
    {
        if (*(byte*)((void*)((IntPtr)date + 22)) == 0)
        {
            return;
        }
        int monthIndex = *(short*)((void*)((IntPtr)date + 16));
        // Shifting to a zero-based index makes case 0 month 1 and case 11 month 12.
        monthIndex -= 1;
        switch (monthIndex)
        {
            // Indices 0, 2, 4, 6, 7 and 9 are months 1, 3, 5, 7, 8 and 10, which have 31 days.
            // Month 12 is handled separately because its last day also rolls the year.
            case 0:
            case 2:
            case 4:
            case 6:
            case 7:
            case 9:
                if (*(short*)((void*)((IntPtr)date + 18)) == 31)
                {
                    *(short*)((void*)((IntPtr)date + 18)) = 1;
                    *(short*)((void*)((IntPtr)date + 16)) = (short)(*(short*)((void*)((IntPtr)date + 16)) + 1);
                }
                else
                {
                    *(short*)((void*)((IntPtr)date + 18)) = (short)(*(short*)((void*)((IntPtr)date + 18)) + 1);
                }
                break;
            case 1:
                // February: day 28 moves to day 29 only when IsLeapYear reports a leap year for
                // this record, and otherwise to day 1 of month 3. Day 29 always moves to month 3.
                if (*(short*)((void*)((IntPtr)date + 18)) == 28)
                {
                    // Only a return value of exactly 1 takes the leap branch. Any other value is
                    // treated as a common year.
                    if (IsLeapYear(date) == 1)
                    {
                        *(short*)((void*)((IntPtr)date + 18)) = (short)(*(short*)((void*)((IntPtr)date + 18)) + 1);
                    }
                    else
                    {
                        *(short*)((void*)((IntPtr)date + 18)) = 1;
                        *(short*)((void*)((IntPtr)date + 16)) = (short)(*(short*)((void*)((IntPtr)date + 16)) + 1);
                    }
                }
                else if (*(short*)((void*)((IntPtr)date + 18)) == 29)
                {
                    *(short*)((void*)((IntPtr)date + 18)) = 1;
                    *(short*)((void*)((IntPtr)date + 16)) = (short)(*(short*)((void*)((IntPtr)date + 16)) + 1);
                }
                else
                {
                    *(short*)((void*)((IntPtr)date + 18)) = (short)(*(short*)((void*)((IntPtr)date + 18)) + 1);
                }
                break;
            // Indices 3, 5, 8 and 10 are months 4, 6, 9 and 11, which have 30 days. Example: month
            // 4 day 30 becomes month 5 day 1.
            case 3:
            case 5:
            case 8:
            case 10:
                if (*(short*)((void*)((IntPtr)date + 18)) == 30)
                {
                    *(short*)((void*)((IntPtr)date + 18)) = 1;
                    *(short*)((void*)((IntPtr)date + 16)) = (short)(*(short*)((void*)((IntPtr)date + 16)) + 1);
                }
                else
                {
                    *(short*)((void*)((IntPtr)date + 18)) = (short)(*(short*)((void*)((IntPtr)date + 18)) + 1);
                }
                break;
            case 11:
                // Month 12 day 31 wraps to month 1 day 1 and adds one to the year at offset 20.
                // Any other December day just adds one to the day.
                if (*(short*)((void*)((IntPtr)date + 18)) == 31)
                {
                    *(short*)((void*)((IntPtr)date + 18)) = 1;
                    *(short*)((void*)((IntPtr)date + 16)) = 1;
                    *(short*)((void*)((IntPtr)date + 20)) = (short)(*(short*)((void*)((IntPtr)date + 20)) + 1);
                }
                else
                {
                    *(short*)((void*)((IntPtr)date + 18)) = (short)(*(short*)((void*)((IntPtr)date + 18)) + 1);
                }
                break;
        }
    }
    /// <summary>
    /// Moves the record back one calendar day in place, the reverse of AdvanceOneDay. Each case is
    /// chosen by the length of the month before the current one. A zero flag or a month outside 1
    /// to 12 leaves the record unchanged.
    /// </summary>
    internal static unsafe void GoBackOneDay(DateTime* date)
    {
        if (*(byte*)((void*)((IntPtr)date + 22)) == 0)
        {
            return;
        }
        int monthIndex = *(short*)((void*)((IntPtr)date + 16));
        monthIndex -= 1;
        switch (monthIndex)
        {
            // Month 1 day 1 steps back to month 12 day 31 of the previous year, so the year at
            // offset 20 is decremented as well.
            case 0:
                if (*(short*)((void*)((IntPtr)date + 18)) == 1)
                {
                    *(short*)((void*)((IntPtr)date + 16)) = 12;
                    *(short*)((void*)((IntPtr)date + 20)) = (short)(*(short*)((void*)((IntPtr)date + 20)) - 1);
                    *(short*)((void*)((IntPtr)date + 18)) = 31;
                }
                else
                {
                    *(short*)((void*)((IntPtr)date + 18)) = (short)(*(short*)((void*)((IntPtr)date + 18)) - 1);
                }
                break;
            // Indices 1, 3, 5, 7, 8 and 10 are months 2, 4, 6, 8, 9 and 11, each following a
            // 31-day month. Day 1 therefore becomes day 31 of the month before.
            case 1:
            case 3:
            case 5:
            case 7:
            case 8:
            case 10:
                if (*(short*)((void*)((IntPtr)date + 18)) == 1)
                {
                    *(short*)((void*)((IntPtr)date + 16)) = (short)(*(short*)((void*)((IntPtr)date + 16)) - 1);
                    *(short*)((void*)((IntPtr)date + 18)) = 31;
                }
                else
                {
                    *(short*)((void*)((IntPtr)date + 18)) = (short)(*(short*)((void*)((IntPtr)date + 18)) - 1);
                }
                break;
            case 2:
                // Month 3 day 1 falls back into February, landing on day 28 or day 29. Here the
                // test is against 0, so any nonzero result from IsLeapYear picks day 29. This
                // differs from AdvanceOneDay, which needs exactly 1.
                if (*(short*)((void*)((IntPtr)date + 18)) == 1)
                {
                    if (IsLeapYear(date) == 0)
                    {
                        *(short*)((void*)((IntPtr)date + 18)) = 28;
                    }
                    else
                    {
                        *(short*)((void*)((IntPtr)date + 18)) = 29;
                    }
                    *(short*)((void*)((IntPtr)date + 16)) = (short)(*(short*)((void*)((IntPtr)date + 16)) - 1);
                }
                else
                {
                    *(short*)((void*)((IntPtr)date + 18)) = (short)(*(short*)((void*)((IntPtr)date + 18)) - 1);
                }
                break;
            // Indices 4, 6, 9 and 11 are months 5, 7, 10 and 12, each following a 30-day month.
            // Example: month 7 day 1 becomes month 6 day 30.
            case 4:
            case 6:
            case 9:
            case 11:
                if (*(short*)((void*)((IntPtr)date + 18)) == 1)
                {
                    *(short*)((void*)((IntPtr)date + 16)) = (short)(*(short*)((void*)((IntPtr)date + 16)) - 1);
                    *(short*)((void*)((IntPtr)date + 18)) = 30;
                }
                else
                {
                    *(short*)((void*)((IntPtr)date + 18)) = (short)(*(short*)((void*)((IntPtr)date + 18)) - 1);
                }
                break;
        }
    }
    /// <summary>
    /// Copies the record field by field: the shorts at 0, 8, 10, 12, 14, 16, 18 and 20, the int at
    /// 4 and the flag byte at 22. Because the flag is copied too, the target is set or unset
    /// exactly as the source is, and all date helpers then treat the two the same way.
    /// </summary>
    internal static unsafe void CopyDateTime(DateTime* target, DateTime* source)
    {
        *(short*)((void*)target) = *(short*)((void*)source);
        *(int*)((void*)((IntPtr)target + 4)) = *(int*)((void*)((IntPtr)source + 4));
        *(short*)((void*)((IntPtr)target + 8)) = *(short*)((void*)((IntPtr)source + 8));
        *(short*)((void*)((IntPtr)target + 10)) = *(short*)((void*)((IntPtr)source + 10));
        *(short*)((void*)((IntPtr)target + 12)) = *(short*)((void*)((IntPtr)source + 12));
        *(short*)((void*)((IntPtr)target + 14)) = *(short*)((void*)((IntPtr)source + 14));
        *(short*)((void*)((IntPtr)target + 16)) = *(short*)((void*)((IntPtr)source + 16));
        *(short*)((void*)((IntPtr)target + 18)) = *(short*)((void*)((IntPtr)source + 18));
        *(short*)((void*)((IntPtr)target + 20)) = *(short*)((void*)((IntPtr)source + 20));
        *(byte*)((void*)((IntPtr)target + 22)) = *(byte*)((void*)((IntPtr)source + 22));
    }
    /// <summary>
    /// Returns the int stored at offset 20 of the list record as its entry count.
    /// </summary>
    internal static unsafe int GetDataListCount(DataList* dataList)
    {
        return *(int*)((IntPtr)dataList + 20);
    }
    /// <summary>
    /// Passes the message to the ANSI Win32 DispatchMessageA and returns that call's result
    /// unchanged.
    /// </summary>
    internal unsafe static int DispatchMessage(tagMSG* lpMsg)
    {
        return DispatchMessageA(lpMsg);
    }
    /// <summary>
    /// Empty body: calls return at once with no effect. The three methods that follow are the same.
    /// </summary>
    internal static void NoOperation1()
    {
    }
    internal static void NoOperation2()
    {
    }
    internal static void NoOperation3()
    {
    }
    internal static void NoOperation4()
    {
    }
    /// <summary>
    /// Downloads a station's archive data and copies it byte by byte into receiveBuffer. It returns
    /// 1 on success, or 0 after logging the downloader's error message.
    /// </summary>
    internal unsafe static int GetArchiveDataFromServer(Station* pStation, byte* receiveBuffer)
    {
        WebDownload download = null;
        int result;
        sbyte* message;
        string errorText;
        System.IO.Stream dataStream = null;
        errorText = null;
        // The downloader is built from the station record and given the time and date of the last
        // stored record before downloading. Those come from the static fields lastRecordTime and
        // lastRecordDate, narrowed to 16 bits.
        download = new WebDownload(pStation);
        download.SetTimeandDateForLastRec((ushort)lastRecordTime, (ushort)lastRecordDate);
        // A zero result from DwnldWebData is the failure path. A nonzero result means dataStream
        // has been set and can be read below.
        if (download.DwnldWebData(ref dataStream) == 0)
        {
            errorText = download.GetErrorMsg();
            // The error text is copied into unmanaged ANSI memory so LogErrorMsg can take it,
            // together with the character data at station offset 179. The copy is freed right
            // after logging, so LogErrorMsg must not keep the pointer.
            message = (sbyte*)((void*)Marshal.StringToHGlobalAnsi(errorText));
            download.LogErrorMsg(message, (sbyte*)(((void*)((IntPtr)pStation + 179))));
            Marshal.FreeHGlobal((IntPtr)((void*)message));
            result = 0;
        }
        else
        {
            // Copies each byte until ReadByte returns -1 at end of stream, advancing receiveBuffer
            // each time. The caller's buffer has to hold the whole download, because the loop
            // takes no length.
            for (int value; (value = dataStream.ReadByte()) != -1; receiveBuffer++)
                *receiveBuffer = (byte)value;
            // The stream is closed here, so nothing of the download remains open once its bytes
            // are copied.
            dataStream.Close();
            result = 1;
        }
        return result;
    }
    /// <summary>
    /// Performs the same download and error logging as the buffer overload. On success it returns 1
    /// and leaves dataStream open without reading it, so the caller then owns reading and closing
    /// it.
    /// </summary>
    internal unsafe static int GetArchiveDataFromServer(Station* pStation, ref System.IO.Stream dataStream)
    {
        WebDownload download = null;
        int result;
        sbyte* message;
        string errorText = null;
        download = new WebDownload(pStation);
        download.SetTimeandDateForLastRec((ushort)lastRecordTime, (ushort)lastRecordDate);
        if (download.DwnldWebData(ref dataStream) == 0)
        {
            errorText = download.GetErrorMsg();
            message = (sbyte*)((void*)Marshal.StringToHGlobalAnsi(errorText));
            download.LogErrorMsg(message, (sbyte*)(((void*)((IntPtr)pStation + 179))));
            Marshal.FreeHGlobal((IntPtr)((void*)message));
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result;
    }
    /// <summary>
    /// Returns the int at offset 24 of the list as its element count.
    /// </summary>
    internal static unsafe uint GetEventListSize(std.fs* list)
    {
        return (uint)*(int*)((IntPtr)list + 24);
    }
    /// <summary>
    /// Prepares the iterator through fbg and clears its position word at offset 4, leaving an
    /// iterator that refers to no node.
    /// </summary>
    internal unsafe static std.fs.fu* InitEventListIterator(std.fs.fu* iterator)
    {
        fbg((std.ga*)((void*)iterator));
        *(int*)((void*)((IntPtr)iterator + 4)) = 0;
        return iterator;
    }
    /// <summary>
    /// Dereferencing is delegated to diq, which receives the same memory viewed as the const
    /// iterator type.
    /// </summary>
    internal unsafe static EventClass* DereferenceEventIterator(std.fs.fu* iterator)
    {
        return diq((std.fs.ft*)iterator);
    }
    /// <summary>
    /// Advances the iterator in place through dhz and returns the same pointer so calls can be
    /// chained.
    /// </summary>
    internal unsafe static std.fs.fu* IncrementEventIterator(std.fs.fu* iterator)
    {
        dhz((std.fs.ft*)((void*)iterator));
        return iterator;
    }
    /// <summary>
    /// Const counterpart of InitEventListIterator: it makes the same fbg call and clears the
    /// position word at offset 4.
    /// </summary>
    internal unsafe static std.fs.ft* InitEventListConstIterator(std.fs.ft* iterator)
    {
        fbg((std.ga*)((void*)iterator));
        *(int*)((void*)((IntPtr)iterator + 4)) = 0;
        return iterator;
    }
    internal unsafe static EventClass* DereferenceEventConstIterator(std.fs.ft* iterator)
    {
        return diq(iterator);
    }
    /// <summary>
    /// Builds the end iterator of an outer list. The position word at offset 4 takes the node
    /// pointer stored at list offset 20, and the owner word at offset 0 takes the list's first
    /// word. OuterIteratorsEqual compares both of these.
    /// </summary>
    internal unsafe static std.fv.fx* GetOuterListEnd(std.fv* list, std.fv.fx* iterator)
    {
        std.fv.fx* result;
        void* head = (void*)(*(int*)((void*)((IntPtr)list + 20)));
        fbi((std.gl*)((void*)iterator));
        *(int*)((void*)((IntPtr)iterator + 4)) = (int)head;
        if (list == null)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((void*)iterator) = *(int*)((void*)list);
        result = iterator;
        return result;
    }
    /// <summary>
    /// Returns the int at offset 24 of the outer list as its element count.
    /// </summary>
    internal static unsafe uint GetOuterListSize(std.fv* list)
    {
        return (uint)*(int*)((IntPtr)list + 24);
    }
    /// <summary>
    /// Prepares an outer-list iterator through fbi and clears its position word, so it refers to no
    /// node until it is assigned one.
    /// </summary>
    internal unsafe static std.fv.fx* InitOuterListIterator(std.fv.fx* iterator)
    {
        fbi((std.gl*)((void*)iterator));
        *(int*)((void*)((IntPtr)iterator + 4)) = 0;
        return iterator;
    }
    /// <summary>
    /// Returns a pointer to the inner list held by the node the iterator refers to, as obtained
    /// from div.
    /// </summary>
    internal unsafe static std.fs.fu* DereferenceOuterListIterator(std.fv.fx* iterator)
    {
        return div((std.fv.fw*)iterator);
    }
    /// <summary>
    /// Logical negation of OuterIteratorsEqual, so it makes the same owner check before comparing
    /// positions.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool OuterIteratorsDiffer(std.fv.fw* iterator, std.fv.fw* _Right)
    {
        int differs;
        if (!OuterIteratorsEqual(iterator, _Right))
        {
            differs = 1;
        }
        else
        {
            differs = 0;
        }
        return differs != 0;
    }
    /// <summary>
    /// Frees the node pointer with delete. The allocator and count arguments are not used.
    /// </summary>
    internal static unsafe void DeallocateEventNode(std.gi* allocator, std.gf._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Same as DeallocateEventNode, for outer-list nodes: only the pointer is freed.
    /// </summary>
    internal static unsafe void DeallocateOuterNode(std.gk* allocator, std.gg._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Two iterators are equal when their position words at offset 4 match. Before that, an owner
    /// word of zero, or owner words that differ, are reported through _invalid_parameter_noinfo.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool OuterIteratorsEqual(std.fv.fw* iterator, std.fv.fw* _Right)
    {
        if (*(int*)((void*)iterator) == 0 || *(int*)((void*)iterator) != *(int*)((void*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        int same;
        if (*(int*)((void*)((IntPtr)iterator + 4)) == *(int*)((void*)((IntPtr)_Right + 4)))
        {
            same = 1;
        }
        else
        {
            same = 0;
        }
        return same != 0;
    }
    /// <summary>
    /// Forwards the requested node count to dje with a second argument of 0 and returns its result.
    /// The allocator argument is not used.
    /// </summary>
    internal unsafe static std.gf._Node* AllocateEventNodes(std.gi* allocator, uint _Count)
    {
        return dje(_Count, 0);
    }
    /// <summary>
    /// Outer-list counterpart of AllocateEventNodes, forwarding the count to djf.
    /// </summary>
    internal unsafe static std.gg._Node* AllocateOuterNodes(std.gk* allocator, uint _Count)
    {
        return djf(_Count, 0);
    }
    /// <summary>
    /// Wraps the ANSI Win32 SetCurrentDirectoryA, which returns nonzero on success and zero on
    /// failure.
    /// </summary>
    internal unsafe static int SetCurrentDirectory(sbyte* lpPathName)
    {
        return SetCurrentDirectoryA(lpPathName);
    }
    /// <summary>
    /// Wraps the ANSI Win32 CreateDirectoryA, passing the security attributes through. It returns
    /// nonzero on success and zero on failure, for example when the directory already exists.
    /// </summary>
    internal unsafe static int CreateDirectory(sbyte* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
    {
        return CreateDirectoryA(lpPathName, lpSecurityAttributes);
    }
    /// <summary>
    /// Gets the station's data list by passing the int at station offset 1148 and the short at
    /// offset 1152 to GetDataList.
    /// </summary>
    internal unsafe static DataList* GetStationDataList(Station* station)
    {
        return GetDataList(*(int*)((IntPtr)station + 1148), *(short*)((IntPtr)station + 1152));
    }
    /// <summary>
    /// Vector layout: begin pointer at offset 12, end pointer at 16, capacity end at 20, with
    /// 36-byte elements. Example: begin 1000 and end 1108 give 108 / 36 = 3 entries.
    /// </summary>
    internal unsafe static uint GetExpModInfoCount(std.gz* vector)
    {
        return (uint)((*(int*)((IntPtr)vector + 16) - *(int*)((IntPtr)vector + 12)) / 36);
    }
    internal unsafe static ExpModInfo_Tag* GetExpModInfoAt(std.gz* vector, uint _Pos)
    {
        // The index must be below the count computed as in GetExpModInfoCount. An index out of
        // range is reported through _invalid_parameter_noinfo.
        if (_Pos >= (uint)((*(int*)((void*)((IntPtr)vector + 16)) - *(int*)((void*)((IntPtr)vector + 12))) / 36))
        {
            _invalid_parameter_noinfo();
        }
        // The element address is begin plus _Pos times 36. For example, _Pos 2 with begin 1000
        // gives address 1072.
        return (ExpModInfo_Tag*)(*(int*)((IntPtr)vector + 12) + (int)(_Pos * 36u));
    }
    /// <summary>
    /// Same vector layout, but with 4-byte pointer elements. Shifting the byte span right by 2
    /// divides it by 4, so a span of 12 bytes means 3 entries.
    /// </summary>
    internal unsafe static uint GetCommandPtrCount(std.ha* vector)
    {
        return (uint)(*(int*)((IntPtr)vector + 16) - *(int*)((IntPtr)vector + 12) >> 2);
    }
    internal unsafe static CommandPtrs** GetCommandPtrAt(std.ha* vector, uint _Pos)
    {
        if (_Pos >= (uint)(*(int*)((void*)((IntPtr)vector + 16)) - *(int*)((void*)((IntPtr)vector + 12)) >> 2))
        {
            _invalid_parameter_noinfo();
        }
        // Returns the address of slot _Pos, which is begin plus _Pos times 4, rather than the
        // pointer stored in that slot.
        return (CommandPtrs**)(*(int*)((IntPtr)vector + 12) + (int)(_Pos * 4u));
    }
    /// <summary>
    /// Builds the end iterator of a module list, following the same pattern as GetOuterListEnd. The
    /// position word takes the node pointer at list offset 20, and the owner word takes the list's
    /// first word.
    /// </summary>
    internal unsafe static std.gp.gr* GetModuleListEnd(std.gp* list, std.gp.gr* iterator)
    {
        std.gp.gr* result;
        void* head = (void*)(*(int*)((void*)((IntPtr)list + 20)));
        fbm((std.ho*)((void*)iterator));
        *(int*)((void*)((IntPtr)iterator + 4)) = (int)head;
        if (list == null)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((void*)iterator) = *(int*)((void*)list);
        result = iterator;
        return result;
    }
    /// <summary>
    /// Returns the int at offset 24 of the module list as its element count.
    /// </summary>
    internal static unsafe uint GetModuleListSize(std.gp* list)
    {
        return (uint)*(int*)((IntPtr)list + 24);
    }
    /// <summary>
    /// Prepares a module-list iterator through fbm and clears its position word, so it refers to no
    /// node.
    /// </summary>
    internal unsafe static std.gp.gr* InitModuleListIterator(std.gp.gr* iterator)
    {
        fbm((std.ho*)((void*)iterator));
        *(int*)((void*)((IntPtr)iterator + 4)) = 0;
        return iterator;
    }
    /// <summary>
    /// Returns the ModuleInfo in the node the iterator refers to, as obtained from dly.
    /// </summary>
    internal unsafe static ModuleInfo* DereferenceModuleIterator(std.gp.gr* iterator)
    {
        return dly((std.gp.gq*)iterator);
    }
    /// <summary>
    /// Advances the iterator in place through dlo and returns the same pointer for chaining.
    /// </summary>
    internal unsafe static std.gp.gr* IncrementModuleIterator(std.gp.gr* iterator)
    {
        dlo((std.gp.gq*)((void*)iterator));
        return iterator;
    }
    /// <summary>
    /// Logical negation of ModuleIteratorsEqual, so it makes the same owner check before comparing
    /// positions.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ModuleIteratorsDiffer(std.gp.gq* iterator, std.gp.gq* _Right)
    {
        int differs;
        if (!ModuleIteratorsEqual(iterator, _Right))
        {
            differs = 1;
        }
        else
        {
            differs = 0;
        }
        return differs != 0;
    }
    /// <summary>
    /// Builds an iterator at the vector's first element: the owner word is copied from the vector's
    /// first word and the position from the begin pointer. The range test requires begin &lt;=
    /// position &lt;= end, which the begin pointer meets, and it also reports a null vector.
    /// </summary>
    internal unsafe static std.hj* GetExpModInfoBegin(std.gz* vector, std.hj* iterator)
    {
        ExpModInfo_Tag* position = (ExpModInfo_Tag*)(*(int*)((void*)((IntPtr)vector + 12)));
        fbn((std.hp*)((void*)iterator));
        if ((vector == null) || ((uint)*(int*)((void*)((IntPtr)vector + 12))) > ((uint)position) || ((uint)position) > ((uint)*(int*)((void*)((IntPtr)vector + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((void*)iterator) = *(int*)((void*)vector);
        *(int*)((void*)((IntPtr)iterator + 4)) = (int)position;
        return iterator;
    }
    /// <summary>
    /// Builds an iterator one past the last element from the end pointer. The end pointer meets the
    /// same begin &lt;= position &lt;= end test, so only a null vector or a begin beyond end is
    /// reported.
    /// </summary>
    internal unsafe static std.hj* GetExpModInfoEnd(std.gz* vector, std.hj* iterator)
    {
        ExpModInfo_Tag* position = (ExpModInfo_Tag*)(*(int*)((void*)((IntPtr)vector + 16)));
        fbn((std.hp*)((void*)iterator));
        if ((vector == null) || ((uint)*(int*)((void*)((IntPtr)vector + 12))) > ((uint)position) || ((uint)position) > ((uint)*(int*)((void*)((IntPtr)vector + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((void*)iterator) = *(int*)((void*)vector);
        *(int*)((void*)((IntPtr)iterator + 4)) = (int)position;
        return iterator;
    }
    /// <summary>
    /// Clears the three pointers and returns false for a zero capacity, leaving the vector empty.
    /// Otherwise it obtains storage from dnb and sets both begin and end to it, so the vector holds
    /// no elements. The capacity end is set _Capacity times 36 bytes further on.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AllocateExpModInfo(std.gz* vector, uint _Capacity)
    {
        *(int*)((void*)((IntPtr)vector + 12)) = 0;
        *(int*)((void*)((IntPtr)vector + 16)) = 0;
        *(int*)((void*)((IntPtr)vector + 20)) = 0;
        uint maxCount;
        bool result;
        if (_Capacity == 0)
        {
            result = false;
        }
        else
        {
            // 119304647 times 36 is 4294967292, the largest multiple of 36 that fits in 32 bits.
            // An accepted capacity therefore cannot overflow the byte size computed below.
            maxCount = 119304647;
            uint limit;
            if (0 < maxCount)
            {
                limit = maxCount;
            }
            else
            {
                limit = 1;
            }
            // A capacity above the limit goes to dlr, and no storage is assigned.
            if (limit < _Capacity)
            {
                dlr();
            }
            else
            {
                *(int*)((void*)((IntPtr)vector + 12)) = (int)dnb(_Capacity, 0);
                *(int*)((void*)((IntPtr)vector + 16)) = *(int*)((void*)((IntPtr)vector + 12));
                *(int*)((void*)((IntPtr)vector + 20)) = *(int*)((void*)((IntPtr)vector + 12)) + (int)_Capacity * 36;
            }
            result = true;
        }
        return result;
    }
    /// <summary>
    /// Deletes the block at begin when one exists, then zeroes all three pointers. A second call
    /// finds begin zero and deletes nothing.
    /// </summary>
    internal unsafe static void FreeExpModInfo(std.gz* vector)
    {
        if (*(int*)((void*)((IntPtr)vector + 12)) != 0)
        {
            delete((void*)(*(int*)((void*)((IntPtr)vector + 12))));
        }
        *(int*)((void*)((IntPtr)vector + 12)) = 0;
        *(int*)((void*)((IntPtr)vector + 16)) = 0;
        *(int*)((void*)((IntPtr)vector + 20)) = 0;
    }
    /// <summary>
    /// Builds an iterator at the first command pointer. The owner word comes from the vector's
    /// first word, and the position comes from the begin pointer at offset 12.
    /// </summary>
    internal unsafe static std.gn* GetCommandPtrBegin(std.ha* vector, std.gn* iterator)
    {
        CommandPtrs** position = (CommandPtrs**)(*(int*)((void*)((IntPtr)vector + 12)));
        fbo((std.hq*)((void*)iterator));
        if ((vector == null) || ((uint)*(int*)((void*)((IntPtr)vector + 12))) > ((uint)position) || ((uint)position) > ((uint)*(int*)((void*)((IntPtr)vector + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((void*)iterator) = *(int*)((void*)vector);
        *(int*)((void*)((IntPtr)iterator + 4)) = (int)position;
        return iterator;
    }
    /// <summary>
    /// Builds the end iterator from the end pointer at offset 16. It uses the same owner word and
    /// range check as GetCommandPtrBegin.
    /// </summary>
    internal unsafe static std.gn* GetCommandPtrEnd(std.ha* vector, std.gn* iterator)
    {
        CommandPtrs** position = (CommandPtrs**)(*(int*)((void*)((IntPtr)vector + 16)));
        fbo((std.hq*)((void*)iterator));
        if ((vector == null) || ((uint)*(int*)((void*)((IntPtr)vector + 12))) > ((uint)position) || ((uint)position) > ((uint)*(int*)((void*)((IntPtr)vector + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((void*)iterator) = *(int*)((void*)vector);
        *(int*)((void*)((IntPtr)iterator + 4)) = (int)position;
        return iterator;
    }
    /// <summary>
    /// Works like AllocateExpModInfo for 4-byte pointer slots, with storage from dmz. A zero
    /// capacity returns false and leaves all three pointers zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AllocateCommandPtrs(std.ha* vector, uint _Capacity)
    {
        *(int*)((void*)((IntPtr)vector + 12)) = 0;
        *(int*)((void*)((IntPtr)vector + 16)) = 0;
        *(int*)((void*)((IntPtr)vector + 20)) = 0;
        uint maxCount;
        bool result;
        if (_Capacity == 0)
        {
            result = false;
        }
        else
        {
            // 1073741823 times 4 is 4294967292, so an accepted capacity keeps the byte size
            // computed below within 32 bits.
            maxCount = 1073741823;
            uint limit;
            if (0 < maxCount)
            {
                limit = maxCount;
            }
            else
            {
                limit = 1;
            }
            if (limit < _Capacity)
            {
                dlg();
            }
            else
            {
                *(int*)((void*)((IntPtr)vector + 12)) = (int)dmz(_Capacity, 0);
                *(int*)((void*)((IntPtr)vector + 16)) = *(int*)((void*)((IntPtr)vector + 12));
                *(int*)((void*)((IntPtr)vector + 20)) = *(int*)((void*)((IntPtr)vector + 12)) + (int)_Capacity * 4;
            }
            result = true;
        }
        return result;
    }
    /// <summary>
    /// Deletes the pointer block when begin is nonzero, then zeroes begin, end and capacity end so
    /// the vector reads as empty.
    /// </summary>
    internal unsafe static void FreeCommandPtrs(std.ha* vector)
    {
        if (*(int*)((void*)((IntPtr)vector + 12)) != 0)
        {
            delete((void*)(*(int*)((void*)((IntPtr)vector + 12))));
        }
        *(int*)((void*)((IntPtr)vector + 12)) = 0;
        *(int*)((void*)((IntPtr)vector + 16)) = 0;
        *(int*)((void*)((IntPtr)vector + 20)) = 0;
    }
    /// <summary>
    /// Frees the block with delete. The allocator and count arguments are not used.
    /// </summary>
    internal unsafe static void DeallocateCommandPtrs(std.hd* allocator, CommandPtrs** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Frees a module-list node with delete. The allocator and count arguments are not used.
    /// </summary>
    internal unsafe static void DeallocateModuleNode(std.hn* allocator, std.hi._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Equal when the position words at offset 4 match. An owner word of zero, or a different owner
    /// on the other iterator, is first reported through _invalid_parameter_noinfo.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ModuleIteratorsEqual(std.gp.gq* iterator, std.gp.gq* _Right)
    {
        if (*(int*)((void*)iterator) == 0 || *(int*)((void*)iterator) != *(int*)((void*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        int same;
        if (*(int*)((void*)((IntPtr)iterator + 4)) == *(int*)((void*)((IntPtr)_Right + 4)))
        {
            same = 1;
        }
        else
        {
            same = 0;
        }
        return same != 0;
    }
    /// <summary>
    /// Frees an ExpModInfo block with delete. The allocator and count arguments are not used.
    /// </summary>
    internal unsafe static void DeallocateExpModInfo(std.hb* allocator, ExpModInfo_Tag* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Forwards the requested module-node count to dnd with a second argument of 0 and returns its
    /// result.
    /// </summary>
    internal unsafe static std.hi._Node* AllocateModuleNodes(std.hn* allocator, uint _Count)
    {
        return dnd(_Count, 0);
    }
    /// <summary>
    /// Builds an iterator on a given node. The position word is set to _Pnode and the owner word is
    /// copied from the list's first word. It therefore compares equal to GetModuleListEnd's result
    /// when _Pnode is the node stored at list offset 20.
    /// </summary>
    internal unsafe static std.gp.gq* CreateModuleIterator(std.gp.gq* iterator, std.hi._Node* _Pnode, std.gp* _Plist)
    {
        fbm((std.ho*)((void*)iterator));
        *(int*)((void*)((IntPtr)iterator + 4)) = (int)_Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((void*)iterator) = *(int*)((void*)_Plist);
        return iterator;
    }
    /// <summary>
    /// Returns how many 36-byte elements iterator lies past _Right, after checking that both have
    /// the same nonzero owner. Example: positions 1072 and 1000 give 72 / 36 = 2, and swapping them
    /// gives -2.
    /// </summary>
    internal unsafe static int ExpModInfoIteratorDistance(std.gm* iterator, std.gm* _Right)
    {
        if (*(int*)((void*)iterator) == 0 || *(int*)((void*)iterator) != *(int*)((void*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        return (*(int*)((IntPtr)iterator + 4) - *(int*)((IntPtr)_Right + 4)) / 36;
    }
    /// <summary>
    /// The signed byte difference shifted right by 2 is an arithmetic shift, so it divides by 4 and
    /// keeps the sign. A difference of -8 bytes gives -2.
    /// </summary>
    internal unsafe static int CommandPtrIteratorDistance(std.go* iterator, std.go* _Right)
    {
        if (*(int*)((void*)iterator) == 0 || *(int*)((void*)iterator) != *(int*)((void*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((IntPtr)iterator + 4) - *(int*)((IntPtr)_Right + 4) >> 2;
    }
    /// <summary>
    /// Equal when the position words match, after the same nonzero-owner and same-owner check used
    /// by the other iterator comparisons.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ExpModInfoIteratorsEqual(std.gm* iterator, std.gm* _Right)
    {
        if (*(int*)((void*)iterator) == 0 || *(int*)((void*)iterator) != *(int*)((void*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        int same;
        if (*(int*)((void*)((IntPtr)iterator + 4)) == *(int*)((void*)((IntPtr)_Right + 4)))
        {
            same = 1;
        }
        else
        {
            same = 0;
        }
        return same != 0;
    }
    /// <summary>
    /// Command-pointer counterpart of ExpModInfoIteratorsEqual: it checks the owners and then
    /// compares the position words.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool CommandPtrIteratorsEqual(std.go* iterator, std.go* _Right)
    {
        if (*(int*)((void*)iterator) == 0 || *(int*)((void*)iterator) != *(int*)((void*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        int same;
        if (*(int*)((void*)((IntPtr)iterator + 4)) == *(int*)((void*)((IntPtr)_Right + 4)))
        {
            same = 1;
        }
        else
        {
            same = 0;
        }
        return same != 0;
    }
    /// <summary>
    /// Decrements the count at offset 28 only when it is nonzero, so an empty deque is left
    /// unchanged. When the count drops to zero, the word at offset 24 is also reset to 0, so both
    /// fields read zero.
    /// </summary>
    internal static unsafe void DequePopBack(std.hw* deque)
    {
        if (*(int*)((void*)((IntPtr)deque + 28)) != 0)
        {
            *(int*)((void*)((IntPtr)deque + 28)) = *(int*)((void*)((IntPtr)deque + 28)) - 1;
            if (*(int*)((void*)((IntPtr)deque + 28)) == 0)
            {
                *(int*)((void*)((IntPtr)deque + 24)) = 0;
            }
        }
    }
    /// <summary>
    /// Builds an iterator at the first weather data pointer. The owner word comes from the vector's
    /// first word and the position from the begin pointer at offset 12, under the usual begin &lt;=
    /// position &lt;= end check.
    /// </summary>
    internal unsafe static std.gs* GetWeatherDataBegin(std.hx* vector, std.gs* iterator)
    {
        WeatherDataObject** position = (WeatherDataObject**)(*(int*)((void*)((IntPtr)vector + 12)));
        fbw((std.ix*)((void*)iterator));
        if ((vector == null) || ((uint)*(int*)((void*)((IntPtr)vector + 12))) > ((uint)position) || ((uint)position) > ((uint)*(int*)((void*)((IntPtr)vector + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((void*)iterator) = *(int*)((void*)vector);
        *(int*)((void*)((IntPtr)iterator + 4)) = (int)position;
        return iterator;
    }
    /// <summary>
    /// Builds the end iterator from the end pointer at offset 16. It has the same owner word and
    /// range check as GetWeatherDataBegin, so walking from begin stops here.
    /// </summary>
    internal unsafe static std.gs* GetWeatherDataEnd(std.hx* vector, std.gs* iterator)
    {
        WeatherDataObject** position = (WeatherDataObject**)(*(int*)((void*)((IntPtr)vector + 16)));
        fbw((std.ix*)((void*)iterator));
        if ((vector == null) || ((uint)*(int*)((void*)((IntPtr)vector + 12))) > ((uint)position) || ((uint)position) > ((uint)*(int*)((void*)((IntPtr)vector + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((void*)iterator) = *(int*)((void*)vector);
        *(int*)((void*)((IntPtr)iterator + 4)) = (int)position;
        return iterator;
    }
}
