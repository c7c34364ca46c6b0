/*
 * Reads and writes fields of weather records, month-by-month database files, and a yearly rain
 * table, all through raw byte offsets into unmanaged structures, and also handles FTP and HTTP
 * upload. Record reads and writes first make sure the right month entry is current, then turn a
 * record number into a file position after the 212-byte header block. Archive record numbers leave
 * out the two header records that start each day's data, so the archive paths convert them by
 * walking the day index. The rain table keeps per-year records behind a pointer list and converts
 * between stored units and the display units chosen by rainUnits. Upload packets gather fixed-size
 * records and are sent in groups of seven.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Byte offsets of fields inside a weather data object.
    /// </summary>
    private const int WdoMonthOffset = 20;
    private const int WdoYearOffset = 24;
    private const int WdoArchiveIntervalOffset = 29;
    private const int WdoFlagsOffset = 31;
    private const int WdoSamplesOffset = 58;
    private const int WdoEtOffset = 85;

    /// <summary>
    /// Size of the header block at the start of each database file; record data begins right after
    /// it. It also covers the day index, whose 6-byte entries for days 1 to 31 end at byte 206.
    /// </summary>
    private const int HeaderBlockSize = 212;
    private const int DayIndexOffset = 20;
    private const int DayIndexEntrySize = 6;
    private const int DayStartRecordField = 2;
    /// <summary>
    /// Each 16-byte month entry holds the month's first record number at byte 0 and its last at
    /// byte 4. It also holds the header-record counts before and after it, then the year and month
    /// number as shorts.
    /// </summary>
    private const int MonthIndexOffset = 212;
    private const int MonthIndexEntrySize = 16;
    private const int MonthLastRecordField = 4;
    private const int MonthHeadersBeforeField = 8;
    private const int MonthHeadersAfterField = 10;
    private const int MonthYearField = 12;
    private const int MonthNumberField = 14;
    /// <summary>
    /// Offsets of the runtime state that follows the month table in the database structure.
    /// </summary>
    private const int PathNameOffset = 5012;
    private const int FileHandleOffset = 5116;
    private const int CurrentDayOffset = 5120;
    private const int CurrentMonthOffset = 5124;
    private const int MonthCountOffset = 5128;
    private const int RecordSizeOffset = 5132;
    private const int RecordDateOffset = 5184;
    private const int SequentialReadOffset = 5244;

    /// <summary>
    /// Field offsets inside the DateTime structure; the byte at DateValidOffset marks the date as
    /// set.
    /// </summary>
    private const int DateMonthOffset = 16;
    private const int DateDayOffset = 18;
    private const int DateYearOffset = 20;
    private const int DateValidOffset = 22;

    /// <summary>
    /// A rain record is an int year, then twelve monthly floats, then the yearly total: 4 + 48 + 4
    /// = 56 bytes.
    /// </summary>
    private const int RainCountOffset = 16;
    private const int RainModifiedOffset = 24;
    private const int RainOpenOffset = 174;
    private const int RainRecordSize = 56;
    private const int RainMonthsOffset = 4;
    private const int RainTotalOffset = 52;

    private const int FtpSessionOffset = 4;
    private const int FtpConnectionOffset = 8;

    private static unsafe byte* CurrentMonthEntry(WeatherDatabase* db)
    {
        // Entry address is base + 212 + index × 16, so this is only meaningful after a month has
        // been selected (index ≥ 0).
        return (byte*)db + MonthIndexOffset + *(int*)((byte*)db + CurrentMonthOffset) * MonthIndexEntrySize;
    }

    private static unsafe byte* DayEntry(WeatherDatabase* db, int day)
    {
        // Each day entry holds a short record count at byte 0 and, at byte 2, an int start index
        // relative to the month's first record.
        return (byte*)db + DayIndexOffset + day * DayIndexEntrySize;
    }

    internal static unsafe bool SetTransmitterId(WeatherDataObject* wdo, short txIdValue)
    {
        bool result;
        // The id lives in the low three bits of the flags byte, so only 0–7 fit.
        if (txIdValue >= 0 && txIdValue <= 7)
        {
            sbyte* flags = (sbyte*)wdo + WdoFlagsOffset;
            *flags = (sbyte)((*(byte*)flags & 248) | (txIdValue & 7));
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }

    internal static unsafe short GetWindSamples(WeatherDataObject* wdo)
    {
        short result;
        short samples = *(short*)((byte*)wdo + WdoSamplesOffset);
        // Any negative count is folded into the -32768 sentinel that GetReception treats as
        // missing.
        if (samples < 0)
        {
            result = -32768;
        }
        else
        {
            result = samples;
        }

        return result;
    }

    internal static unsafe bool SetWindSamples(WeatherDataObject* wdo, short samplesValue)
    {
        if (samplesValue < 0)
            samplesValue = -32768;
        *(short*)((byte*)wdo + WdoSamplesOffset) = samplesValue;

        return true;
    }

    /// <summary>
    /// Estimates how many wind samples one archive interval should hold for the stored transmitter
    /// id. For example, with a 30-minute interval and id 0, missed = (int)(1800/50 + 0.5) = 36, and
    /// the result is 1800/2.5 − 36 = 684.
    /// </summary>
    internal static unsafe short GetExpectedWindSamples(WeatherDataObject* wdo)
    {
        short result;
        byte interval = *((byte*)wdo + WdoArchiveIntervalOffset);
        var missed = (short)(int)(interval * 60d / (50d + GetTransmitterId(wdo) * 1.25) + 0.5);
        result = (short)(int)(interval * 60 / (2.5 + GetTransmitterId(wdo) / 16d) - missed);

        return result;
    }

    /// <summary>
    /// Returns received samples as a percentage of expected ones, clamped to 0–100. For example,
    /// 342 of 684 gives 50. A missing sample count yields -32768, and a non-positive expectation
    /// yields 0.
    /// </summary>
    internal static unsafe float GetReception(WeatherDataObject* wdo)
    {
        float percent, result;
        short expected;
        var samples = GetWindSamples(wdo);
        expected = GetExpectedWindSamples(wdo);
        if (samples == -32768)
        {
            result = -32768f;
        }
        else if (expected > 0)
        {
            percent = (float)(samples * 100d / (float)expected);
            if (percent > 100d)
            {
                percent = 100f;
            }
            else
            {
                if (percent < 0d)
                    percent = 0f;
            }

            result = percent;
        }
        else
        {
            result = 0f;
        }

        return result;
    }

    internal static unsafe sbyte GetRainType(WeatherDataObject* wdo)
    {
        return RainCodeType(*(ushort*)((byte*)wdo + 48));
    }

    internal static unsafe float GetET(WeatherDataObject* wdo, bool standardUnits)
    {
        float et, result;
        byte rawEt = *((byte*)wdo + WdoEtOffset);
        // A raw value of 255 marks ET as missing; SetET also stores 255 for values it cannot hold.
        if (rawEt == 255)
        {
            result = -32768f;
        }
        else
        {
            // The stored value is thousandths of an inch. It is scaled to millimetres only when
            // rainUnits is 1 and standard units were not asked for.
            if (standardUnits || rainUnits != 1)
            {
                et = (float)(rawEt / 1000d);
            }
            else
            {
                et = (float)(rawEt * 25.4 / 1000d);
            }

            // Flag bit 0x10 holds the sign, since the byte itself holds only the magnitude.
            if ((*((byte*)wdo + WdoFlagsOffset) & 16) != 0)
            {
                result = -et;
            }
            else
            {
                result = et;
            }
        }

        return result;
    }

    internal static unsafe sbyte* GetETString(WeatherDataObject* wdo, sbyte* s)
    {
        sbyte* result;
        var et = GetET(wdo, false);
        result = FloatToString(et, s, true);

        return result;
    }

    /// <summary>
    /// Stores the ET magnitude in thousandths in one byte and its sign in flag bit 0x10, which is
    /// the reverse of GetET. For example, 0.123 becomes floor(123 + 0.5) = 123. A magnitude above
    /// 0.254 becomes 255, which GetET reads back as missing.
    /// </summary>
    internal static unsafe void SetET(WeatherDataObject* wdo, float etValue, bool standardUnits)
    {
        byte et;
        sbyte* flags = (sbyte*)wdo + WdoFlagsOffset;
        if (etValue < 0d)
        {
            // Millimetre input is turned back into inches before scaling, mirroring GetET.
            if (!(standardUnits || rainUnits != 1))
                etValue = (float)(etValue / 25.4);

            if (etValue < -0.2540000081062317)
            {
                et = 255;
            }
            else
            {
                et = (byte)((uint)Math.Floor(-etValue * 1000d + 0.5) & 0xFF);
            }

            *flags = (sbyte)(*(byte*)flags | 0x10);
        }
        else
        {
            if (!(standardUnits || rainUnits != 1))
                etValue = (float)(etValue / 25.4);
            if (etValue > 0.2540000081062317)
            {
                et = 255;
            }
            else
            {
                et = (byte)((uint)Math.Floor(etValue * 1000d + 0.5) & 0xFF);
            }

            *flags = (sbyte)(*(byte*)flags & -17);
        }

        *((byte*)wdo + WdoEtOffset) = et;
    }

    internal static unsafe sbyte* GetSoilString(WeatherDataObject* wdo, WeatherDataID soilVar, sbyte* s)
    {
        sbyte* result;
        var value = GetSoilValue(wdo, soilVar);
        // The value is truncated to a short before being formatted.
        result = ShortToString((short)(int)value, s);

        return result;
    }

    internal static unsafe sbyte* GetLeafString(WeatherDataObject* wdo, WeatherDataID leafVar, sbyte* s)
    {
        sbyte* result;
        var value = GetLeafValue(wdo, leafVar);
        result = ShortToString((short)(int)value, s);

        return result;
    }

    /// <summary>
    /// Returns the byte count from _read, or -1 if seeking to the file start fails.
    /// </summary>
    internal static unsafe int ReadHeaderBlock(HeaderBlock* header, int fd)
    {
        int result;
        if (_lseek(fd, 0, SEEK_SET) < 0)
        {
            result = -1;
        }
        else
        {
            result = _read(fd, (void*)header, (uint)HeaderBlockSize);
        }

        return result;
    }

    internal static unsafe int WriteHeaderBlock(HeaderBlock* header, int fd)
    {
        int result;
        if (_lseek(fd, 0, SEEK_SET) < 0)
        {
            result = -1;
        }
        else
        {
            result = _write(fd, (void*)header, (uint)HeaderBlockSize);
        }

        return result;
    }

    /// <summary>
    /// Zeroes the whole block, then writes a fixed seven-character signature at its start and the
    /// bytes 5 and 3 at offsets 14 and 15.
    /// </summary>
    internal static unsafe void InitHeaderBlock(HeaderBlock* header)
    {
        memset((void*)header, 0, (uint)HeaderBlockSize);
        sbyte* signature = (sbyte*)header;
        signature[0] = (sbyte)'W';
        signature[1] = (sbyte)'D';
        signature[2] = (sbyte)'A';
        signature[3] = (sbyte)'T';
        signature[4] = (sbyte)'5';
        signature[5] = (sbyte)'.';
        signature[6] = (sbyte)'3';
        signature[14] = 5;
        signature[15] = 3;
    }

    internal static unsafe int InitWeatherDatabase(WeatherDatabase* db)
    {
        // Closing first flushes and releases any file still open from earlier use.
        CloseWeatherDatabase(db);
        byte* raw = (byte*)db;
        *(int*)(raw + CurrentMonthOffset) = -1;
        *(int*)(raw + MonthCountOffset) = 0;
        *(int*)(raw + 5112) = 0;
        *(int*)(raw + 5224) = 0;
        return 0;
    }

    internal static unsafe int OpenWeatherDatabase(WeatherDatabase* db, sbyte* pathName)
    {
        // The path is stored before the month index is loaded, so LoadMonthIndex can find the
        // files.
        InitWeatherDatabase(db);
        strcpy((sbyte*)db + PathNameOffset, pathName);
        return LoadMonthIndex(db);
    }

    internal static unsafe int CloseWeatherDatabase(WeatherDatabase* db)
    {
        byte* raw = (byte*)db;
        // Handles of 0 or less count as not open, so repeat closes do nothing. The header block is
        // written back before the handle is released.
        if (*(int*)(raw + FileHandleOffset) > 0)
        {
            WriteHeaderBlock((HeaderBlock*)db, *(int*)(raw + FileHandleOffset));
            close(*(int*)(raw + FileHandleOffset));
            *(int*)(raw + CurrentMonthOffset) = -1;
            *(int*)(raw + FileHandleOffset) = -1;
        }

        return 0;
    }

    internal static unsafe int WriteRecord(WeatherDatabase* db, DataRecord* record, int recNo)
    {
        int result;
        byte* raw = (byte*)db;
        // recNo is an absolute record number; subtracting the month's first record gives the index
        // within the open month file.
        var seek = SeekRecord(db, recNo - *(int*)CurrentMonthEntry(db));
        if (seek == -1)
        {
            result = -1;
        }
        else if (seek == -5)
        {
            result = -1;
        }
        else if (_write(*(int*)(raw + FileHandleOffset), (void*)record, (uint)*(int*)(raw + RecordSizeOffset)) == -1)
        {
            result = -1;
        }
        else
        {
            result = 0;
        }

        return result;
    }

    internal static unsafe int WriteArchiveRecord(WeatherDatabase* db, DataRecord* record, int recNo)
    {
        int day, result;
        byte* raw = (byte*)db;
        // Selects the month that holds this archive number when none is current or the number lies
        // outside the current month's archive range. That range is its first and last records
        // minus the header counts before and after it.
        if (*(int*)(raw + CurrentMonthOffset) < 0 ||
            recNo < *(int*)CurrentMonthEntry(db) - *(short*)(CurrentMonthEntry(db) + MonthHeadersBeforeField) ||
            recNo > *(int*)(CurrentMonthEntry(db) + MonthLastRecordField) - *(short*)(CurrentMonthEntry(db) + MonthHeadersAfterField))
        {
            if (SelectMonthOfArchiveRecord(db, recNo) == -1)
            {
                return -1;
            }
        }

        byte* month = CurrentMonthEntry(db);
        // Turns the archive number into an index counting data records only within the month.
        recNo = recNo - (*(int*)month - *(short*)(month + MonthHeadersBeforeField));

        // Skips the two header records that open the first day. Each later day that is passed adds
        // two more. For example, if day 1 starts at 0 with count 10, archive index 8 becomes 10,
        // passes day 1, becomes 12, and lands on day 2's first data record.
        recNo = recNo + 2;
        day = 1;
        while (day < 32)
        {
            byte* entry = DayEntry(db, day);
            if (*(short*)entry > 0)
            {
                if (recNo >= *(int*)(entry + DayStartRecordField) + *(short*)entry)
                {
                    recNo = recNo + 2;
                }
                else
                {
                    break;
                }
            }

            day = day + 1;
        }

        // Falling past day 31 means no day covers the index, so nothing is written.
        if (day == 32)
        {
            result = -1;
        }
        else
        {
            result = WriteRecord(db, record, recNo + *(int*)month);
        }

        return result;
    }

    /// <summary>
    /// Reverse of the archive mapping: counts the header records that come before recNo and
    /// subtracts them. For example, with a month starting at 100, no earlier headers, and day 1 at
    /// 0 with count 10, record 102 gives 2 headers and returns 100.
    /// </summary>
    internal static unsafe int GetArchiveRecordNumber(WeatherDatabase* db, int recNo)
    {
        byte* raw = (byte*)db;
        if (*(int*)(raw + CurrentMonthOffset) < 0 || recNo < *(int*)CurrentMonthEntry(db) ||
            recNo > *(int*)(CurrentMonthEntry(db) + MonthLastRecordField))
        {
            if (SelectMonthOfRecord(db, recNo) == -1)
            {
                return -1;
            }
        }

        byte* month = CurrentMonthEntry(db);
        short headerRecords = *(short*)(month + MonthHeadersBeforeField);
        for (int day = 1; day <= 31; day++)
        {
            byte* entry = DayEntry(db, day);
            if (*(short*)entry > 0)
            {
                headerRecords = (short)(headerRecords + 2);

                if (recNo < *(int*)month + *(int*)(entry + DayStartRecordField) + *(short*)entry)
                {
                    var offsetInDay = (short)(recNo - (*(int*)month + *(int*)(entry + DayStartRecordField)));
                    // A record inside the day's two leading header records counts only the headers
                    // before it, so it maps onto a neighbouring data record's archive number.
                    if (offsetInDay < 2)
                    {
                        headerRecords = (short)(headerRecords - (2 - offsetInDay));
                    }

                    break;
                }
            }
        }

        return recNo - headerRecords;
    }

    internal static unsafe int ReadRecord(WeatherDatabase* db, DataRecord* record, int recNo)
    {
        byte* raw = (byte*)db;
        *(sbyte*)(raw + SequentialReadOffset) = 0;
        int day, result;
        if (*(int*)(raw + CurrentMonthOffset) < 0 || recNo < *(int*)CurrentMonthEntry(db) ||
            recNo > *(int*)(CurrentMonthEntry(db) + MonthLastRecordField))
        {
            if (SelectMonthOfRecord(db, recNo) == -1)
            {
                return -1;
            }
        }

        byte* month = CurrentMonthEntry(db);
        if (SeekRecord(db, recNo - *(int*)month) == -1)
        {
            result = -1;
        }
        else if (_read(*(int*)(raw + FileHandleOffset), (void*)record, (uint)*(int*)(raw + RecordSizeOffset)) == -1)
        {
            result = -1;
        }
        else
        {
            var index = recNo - *(int*)month;
            // Finds the day whose half-open range [start, start+count) holds the index; if none
            // matches, day ends at 32.
            for (day = 1; day <= 31; day++)
            {
                byte* entry = DayEntry(db, day);
                if (index >= *(int*)(entry + DayStartRecordField) &&
                    index < *(int*)(entry + DayStartRecordField) + *(short*)entry)
                {
                    break;
                }
            }

            *(int*)(raw + CurrentDayOffset) = day;
            var recordDate = (DateTime*)(raw + RecordDateOffset);
            SetDate(recordDate, *(short*)(month + MonthNumberField), (short)*(int*)(raw + CurrentDayOffset),
                *(short*)(month + MonthYearField));
            // Only records whose first byte is 1 carry a time. Their short at offset 4 becomes the
            // first field of the date before hours and minutes are derived.
            if (*(byte*)record == 1)
            {
                *(short*)recordDate = *(short*)((byte*)record + 4);
                UpdateHoursAndMinutes(recordDate);
            }
            else
            {
                *(short*)recordDate = -1;
                *(short*)(raw + 5194) = 0;
                *(short*)(raw + 5192) = 0;
            }

            result = 0;
        }

        return result;
    }

    internal static unsafe int ReadArchiveRecord(WeatherDatabase* db, DataRecord* record, int recNo)
    {
        int day, result;
        byte* raw = (byte*)db;
        if (*(int*)(raw + CurrentMonthOffset) < 0 ||
            recNo < *(int*)CurrentMonthEntry(db) - *(short*)(CurrentMonthEntry(db) + MonthHeadersBeforeField) ||
            recNo > *(int*)(CurrentMonthEntry(db) + MonthLastRecordField) - *(short*)(CurrentMonthEntry(db) + MonthHeadersAfterField))
        {
            if (SelectMonthOfArchiveRecord(db, recNo) == -1)
            {
                return -1;
            }
        }

        byte* month = CurrentMonthEntry(db);
        recNo = recNo - (*(int*)month - *(short*)(month + MonthHeadersBeforeField));

        // Same archive-to-file mapping as WriteArchiveRecord, but the resulting month-relative
        // index is passed straight to SeekRecord.
        recNo = recNo + 2;
        day = 1;
        while (day < 32)
        {
            byte* entry = DayEntry(db, day);
            if (*(short*)entry > 0)
            {
                if (recNo >= *(int*)(entry + DayStartRecordField) + *(short*)entry)
                {
                    recNo = recNo + 2;
                }
                else
                {
                    break;
                }
            }

            day = day + 1;
        }

        if (day == 32)
        {
            result = -1;
        }
        else if (SeekRecord(db, recNo) == -1)
        {
            result = -1;
        }
        else if (_read(*(int*)(raw + FileHandleOffset), (void*)record, (uint)*(int*)(raw + RecordSizeOffset)) == -1)
        {
            result = -1;
        }
        else
        {
            *(int*)(raw + CurrentDayOffset) = day;
            var recordDate = (DateTime*)(raw + RecordDateOffset);
            SetDate(recordDate, *(short*)(month + MonthNumberField), (short)day, *(short*)(month + MonthYearField));
            if (*(byte*)record == 1)
            {
                *(short*)recordDate = *(short*)((byte*)record + 4);
            }
            else
            {
                *(short*)recordDate = -1;
            }

            result = 0;
        }

        return result;
    }

    /// <summary>
    /// Reads the next record at the current file position and returns -2 at end of file. The day
    /// search resumes from the last day found while the sequential flag is set.
    /// </summary>
    internal static unsafe int ReadRecord(WeatherDatabase* db, DataRecord* record)
    {
        int day, result, index;
        byte* raw = (byte*)db;
        int fd = *(int*)(raw + FileHandleOffset);
        var bytesRead = _read(fd, (void*)record, (uint)*(int*)(raw + RecordSizeOffset));
        if (bytesRead == -1)
        {
            result = -1;
        }
        else if (bytesRead == 0)
        {
            result = -2;
        }
        else
        {
            // tell gives the position after the read, so this index is one past the record just
            // read. For example, with 52-byte records, reading record 0 leaves 264, giving (264 −
            // 212)/52 = 1.
            index = (int)((uint)(tell(fd) - HeaderBlockSize) / (uint)*(int*)(raw + RecordSizeOffset));
            if (*(raw + SequentialReadOffset) == 0)
            {
                *(int*)(raw + CurrentDayOffset) = 1;
            }

            for (day = *(int*)(raw + CurrentDayOffset); day <= 31; day++)
            {
                byte* entry = DayEntry(db, day);
                // The upper bound is inclusive to match the one-past index. A day starting at 0
                // with count 10 still claims record 9, whose index here is 10.
                if (index >= *(int*)(entry + DayStartRecordField) &&
                    index <= *(int*)(entry + DayStartRecordField) + *(short*)entry)
                {
                    break;
                }
            }

            *(int*)(raw + CurrentDayOffset) = day;
            byte* month = CurrentMonthEntry(db);
            var recordDate = (DateTime*)(raw + RecordDateOffset);
            SetDate(recordDate, *(short*)(month + MonthNumberField), (short)*(int*)(raw + CurrentDayOffset),
                *(short*)(month + MonthYearField));
            if (*(byte*)record == 1)
            {
                *(short*)recordDate = *(short*)((byte*)record + 4);
                // A time of 1440 minutes is moved to minute 0 of the next day.
                if (*(short*)recordDate == 1440)
                {
                    AdvanceOneDay(recordDate);
                    *(short*)recordDate = 0;
                }
            }
            else
            {
                *(short*)recordDate = 0;
            }

            UpdateHoursAndMinutes(recordDate);
            *(sbyte*)(raw + SequentialReadOffset) = 1;
            result = 0;
        }

        return result;
    }

    internal static unsafe bool GetRecordDate(WeatherDatabase* db, DateTime* pRecDate)
    {
        bool result;
        byte* raw = (byte*)db;
        // Copies the date of the last record read only if it was set. Otherwise it clears the
        // caller's valid byte and returns false.
        if (*(raw + RecordDateOffset + DateValidOffset) != 0)
        {
            CopyDateTime(pRecDate, (DateTime*)(raw + RecordDateOffset));
            result = true;
        }
        else
        {
            *((sbyte*)pRecDate + DateValidOffset) = 0;
            result = false;
        }

        return result;
    }

    /// <summary>
    /// recNo is an index within the open month file. For example, index 3 with 52-byte records
    /// seeks to 3 × 52 + 212 = 368. Any seek resets the sequential-read flag.
    /// </summary>
    internal static unsafe int SeekRecord(WeatherDatabase* db, int recNo)
    {
        int result;
        byte* raw = (byte*)db;
        *(sbyte*)(raw + SequentialReadOffset) = 0;
        if (_lseek(*(int*)(raw + FileHandleOffset), recNo * *(int*)(raw + RecordSizeOffset) + HeaderBlockSize, SEEK_SET) == -1)
        {
            result = -1;
        }
        else
        {
            result = 0;
        }

        return result;
    }

    internal static unsafe int GetDayRecordCount(WeatherDatabase* db, int month, int day, int year)
    {
        int result;
        *(sbyte*)((byte*)db + SequentialReadOffset) = 0;
        // A negative result from locating the day is passed back unchanged; otherwise the stored
        // count for that day is returned.
        var startRecNo = SeekRecord(db, month, day, year, false);
        if (startRecNo < 0)
        {
            result = startRecNo;
        }
        else
        {
            result = *(short*)DayEntry(db, day);
        }

        return result;
    }

    internal static unsafe int GetDayRecordRange(WeatherDatabase* db, DateTime* d, int* startRecNo, int* endRecNo)
    {
        int result;
        *(sbyte*)((byte*)db + SequentialReadOffset) = 0;
        *startRecNo = SeekRecord(db, *(short*)((byte*)d + DateMonthOffset), *(short*)((byte*)d + DateDayOffset),
            *(short*)((byte*)d + DateYearOffset), false);
        if (*startRecNo < 0)
        {
            result = -1;
        }
        else
        {
            *endRecNo = *startRecNo + *(short*)DayEntry(db, *(short*)((byte*)d + DateDayOffset)) - 1;
            result = 0;
        }

        return result;
    }

    internal static unsafe int DeleteYear(WeatherDatabase* db, int year)
    {
        byte* raw = (byte*)db;
        for (var index = 0; index < *(int*)(raw + MonthCountOffset); index++)
        {
            byte* month = raw + MonthIndexOffset + index * MonthIndexEntrySize;
            if (*(short*)(month + MonthYearField) == year)
            {
                if (DeleteMonth(db, *(short*)(month + MonthNumberField), year) == -1)
                {
                    return -1;
                }

                // After each deletion the scan restarts from the first entry, because the month
                // table and its count may have changed.
                index = -1;
            }
        }

        return 0;
    }

    /// <summary>
    /// Comparator over pointers to rain record pointers, ordering by the int year at the start of
    /// each record.
    /// </summary>
    internal static unsafe int RainCompare(void* left, void* right)
    {
        int result;
        RainRecord* first = *(RainRecord**)left;
        RainRecord* second = *(RainRecord**)right;
        if (*(int*)first < *(int*)second)
        {
            result = -1;
        }
        else if (*(int*)first > *(int*)second)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result;
    }

    internal static unsafe int CloseRainDatabase(RainDatabase* rainDb)
    {
        int result;
        // The open flag must be set. The table is saved before its pointers are freed.
        if (*((sbyte*)rainDb + RainOpenOffset) == 0)
        {
            result = -1;
        }
        else
        {
            SaveRainDatabase(rainDb);
            DeletePointers((Pointers*)rainDb);
            *((sbyte*)rainDb + RainModifiedOffset) = 0;
            result = 0;
        }

        return result;
    }

    internal static unsafe int DiscardRainDatabase(RainDatabase* rainDb)
    {
        // Frees the records without saving, unlike CloseRainDatabase.
        DeletePointers((Pointers*)rainDb);
        return 0;
    }

    internal static unsafe float GetMonthRain(RainDatabase* rainDb, int recNo, int month)
    {
        float result;
        // The unsigned compare and the explicit negative test both reject indexes outside the
        // record count.
        if (recNo < 0 || (uint)recNo >= (uint)*(int*)((byte*)rainDb + RainCountOffset))
        {
            result = -1f;
        }
        else
        {
            // month is a 0-based index into the twelve floats; a negative stored value marks the
            // month as missing.
            var record = (RainRecord*)ToPointer((Pointers*)rainDb, recNo);
            var months = (float*)((byte*)record + RainMonthsOffset);
            if (months[month] < 0d)
            {
                result = -1f;
            }
            else if (rainUnits == 0)
            {
                result = months[month];
            }
            else
            {
                result = (float)(months[month] * 25.4);
            }
        }

        return result;
    }

    internal static unsafe int AddMonthRain(RainDatabase* rainDb, WeatherDataObject* pWDO, float oldRain)
    {
        // The amount is converted into the stored units before being added to the month.
        if (rainUnits == 1)
        {
            oldRain = (float)(oldRain / 25.4);
        }

        int result;
        var recNo = FindRainYear(rainDb, *(short*)((byte*)pWDO + WdoYearOffset));
        if (recNo == -1)
        {
            result = -1;
        }
        else
        {
            var record = (RainRecord*)ToPointer((Pointers*)rainDb, recNo);
            var months = (float*)((byte*)record + RainMonthsOffset);
            // The data object's month is 1-based, so one is subtracted to index the float array.
            var month = *(short*)((byte*)pWDO + WdoMonthOffset) - 1;
            if (months[month] < 0d)
            {
                result = -1;
            }
            else
            {
                // Adding a negative amount can take the total below zero, so it is clamped back to
                // 0 and not left to read as missing.
                months[month] = (float)((double)months[month] + (double)oldRain);
                if (months[month] < 0d)
                {
                    months[month] = 0f;
                }

                result = 0;
            }
        }

        return result;
    }

    internal static unsafe int SetMonthRain(RainDatabase* rainDb, int recNo, int month, float rain)
    {
        var record = (RainRecord*)ToPointer((Pointers*)rainDb, recNo);
        var months = (float*)((byte*)record + RainMonthsOffset);
        // Negative values are stored unchanged so they keep marking the month as missing.
        if (rain < 0d)
        {
            months[month] = rain;
        }
        else if (rainUnits == 0)
        {
            months[month] = rain;
        }
        else
        {
            months[month] = (float)(rain / 25.4);
        }

        return 0;
    }

    /// <summary>
    /// Sums only the non-negative months into the total field at byte 52. If every month is missing
    /// the total is 0.
    /// </summary>
    internal static unsafe int ComputeYearRain(RainDatabase* rainDb, int recNo)
    {
        float total = 0f;
        int result;
        if (recNo < 0 || (uint)recNo >= (uint)*(int*)((byte*)rainDb + RainCountOffset))
        {
            result = -1;
        }
        else
        {
            var record = (RainRecord*)ToPointer((Pointers*)rainDb, recNo);
            var months = (float*)((byte*)record + RainMonthsOffset);
            for (var month = 0; month < 12; month++)
            {
                if (months[month] < 0d)
                {
                    continue;
                }

                total = (float)((double)total + months[month]);
            }

            *(float*)((byte*)record + RainTotalOffset) = total;
            result = 0;
        }

        return result;
    }

    /// <summary>
    /// Linear search by year; returns the first matching index or -1.
    /// </summary>
    internal static unsafe int FindRainYear(RainDatabase* rainDb, int year)
    {
        for (var recNo = 0; (uint)recNo < (uint)*(int*)((byte*)rainDb + RainCountOffset); recNo++)
        {
            var record = (RainRecord*)ToPointer((Pointers*)rainDb, recNo);
            if (*(int*)record == year)
            {
                return recNo;
            }
        }

        return -1;
    }

    /// <summary>
    /// Totals are rebuilt before statistics and sorting so both see current sums.
    /// </summary>
    internal static unsafe int RecomputeRainTotals(RainDatabase* rainDb)
    {
        for (var recNo = 0; (uint)recNo < (uint)*(int*)((byte*)rainDb + RainCountOffset); recNo++)
        {
            ComputeYearRain(rainDb, recNo);
        }

        ComputeRainStatistics(rainDb);
        SortRainRecords((RainRecordPtrs*)rainDb);

        return 0;
    }

    internal static unsafe int AddRainRecord(RainDatabase* rainDb, RainRecord* r)
    {
        int result;
        // The table owns its own copy. The copy is freed here only if AddPointer refuses it;
        // otherwise the pointer list holds it.
        var copy = (RainRecord*)malloc((uint)RainRecordSize);
        if (copy == null)
        {
            result = -1;
        }
        else
        {
            memcpy((void*)copy, (void*)r, (uint)RainRecordSize);
            // Incoming months are converted into stored units; missing (negative) months are left
            // as they are.
            if (rainUnits == 1)
            {
                var months = (float*)((byte*)copy + RainMonthsOffset);
                for (var month = 0; month < 12; month++)
                {
                    if (months[month] < 0d)
                    {
                        continue;
                    }

                    months[month] = (float)(months[month] / 25.4);
                }
            }

            if (AddPointer((Pointers*)rainDb, (void*)copy) == -1)
            {
                free((void*)copy);
                result = -1;
            }
            else
            {
                // Totals the record at the last index, then re-sorts and refreshes statistics.
                ComputeYearRain(rainDb, *(int*)((byte*)rainDb + RainCountOffset) - 1);
                SortRainRecords((RainRecordPtrs*)rainDb);
                ComputeRainStatistics(rainDb);
                result = 0;
            }
        }

        return result;
    }

    internal static unsafe int DeleteRainRecord(RainDatabase* rainDb, int recNo)
    {
        int result;
        if (recNo < 0 || (uint)recNo >= (uint)*(int*)((byte*)rainDb + RainCountOffset))
        {
            result = -1;
        }
        else
        {
            RemovePointer((Pointers*)rainDb, recNo);
            ComputeRainStatistics(rainDb);
            result = 0;
        }

        return result;
    }

    internal static unsafe int GetRainRecordYear(RainDatabase* rainDb, int recNo)
    {
        int result;
        if (recNo < 0 || (uint)recNo >= (uint)*(int*)((byte*)rainDb + RainCountOffset))
        {
            result = -1;
        }
        else
        {
            var record = (RainRecord*)ToPointer((Pointers*)rainDb, recNo);
            result = *(int*)record;
        }

        return result;
    }

    internal static unsafe float GetAverageRain(RainDatabase* rainDb, int fieldNo)
    {
        float result;
        // Statistics are three blocks of 13 floats starting at 176, 228 and 280, so fieldNo 0–12
        // stays inside its block.
        var value = *(float*)((byte*)rainDb + 176 + fieldNo * 4);
        if (rainUnits == 0)
        {
            result = value;
        }
        else
        {
            result = (float)(value * 25.4);
        }

        return result;
    }

    internal static unsafe float GetHighestRain(RainDatabase* rainDb, int fieldNo)
    {
        float result;
        var value = *(float*)((byte*)rainDb + 228 + fieldNo * 4);
        if (rainUnits == 0)
        {
            result = value;
        }
        else
        {
            result = (float)(value * 25.4);
        }

        return result;
    }

    internal static unsafe float GetLowestRain(RainDatabase* rainDb, int fieldNo)
    {
        float result;
        var value = *(float*)((byte*)rainDb + 280 + fieldNo * 4);
        if (rainUnits == 0)
        {
            result = value;
        }
        else
        {
            result = (float)(value * 25.4);
        }

        return result;
    }

    internal static unsafe int GetRainRecordCount(RainDatabase* rainDb)
    {
        return *(int*)((byte*)rainDb + RainCountOffset);
    }

    internal static unsafe bool GetFile(InternetProtocol* protocol, sbyte* remoteFileName, sbyte* localFileName)
    {
        return true;
    }

    internal static unsafe bool PutFile(InternetProtocol* protocol, sbyte* remoteFileName, sbyte* localFileName)
    {
        return true;
    }

    internal static unsafe bool GetFile(FTPProtocol* ftp, sbyte* remoteFileName, sbyte* localFileName)
    {
        bool result;
        int connection = *(int*)((byte*)ftp + FtpConnectionOffset);
        // Both the connection handle and the session handle must be non-zero before any transfer.
        if (connection == 0 || *(int*)((byte*)ftp + FtpSessionOffset) == 0)
        {
            result = false;
        }
        else if (FtpGetFileA((void*)connection, remoteFileName, localFileName, 0, 128u, 2u, 0u) == 0)
        {
            result = false;
        }
        else
        {
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Rewrites the string in place, turning backslashes into forward slashes and dropping one
    /// trailing slash. For example, a\b\ becomes a/b.
    /// </summary>
    internal static unsafe sbyte* ConvertPathToForwardSlashes(sbyte* pathStr)
    {
        var length = (int)strlen(pathStr);
        for (var i = 0; i < length; i++)
        {
            if (pathStr[i] == '\\')
            {
                pathStr[i] = (sbyte)'/';
            }
        }

        if (length > 0 && pathStr[length - 1] == '/')
        {
            pathStr[length - 1] = 0;
        }

        return pathStr;
    }

    internal static unsafe bool PutFile(FTPProtocol* ftp, sbyte* remoteFileName, sbyte* remoteDir, sbyte* localFileName)
    {
        bool result;
        int connection = *(int*)((byte*)ftp + FtpConnectionOffset);
        if (connection == 0 || *(int*)((byte*)ftp + FtpSessionOffset) == 0)
        {
            result = false;
        }
        else if (!SetRemoteDirectory(ftp, remoteDir))
        {
            result = false;
        }
        else if (FtpPutFileA((void*)connection, localFileName, remoteFileName, 2u, 0u) == 0)
        {
            result = false;
        }
        else
        {
            result = true;
        }

        return result;
    }

    internal static unsafe void evi(DialInternet* dialer)
    {
    }

    internal static unsafe void InitDialSetupDialog(DialSetupDialog* dialog)
    {
        OnInitDialog((MyDialogBox*)dialog);
    }

    /// <summary>
    /// Returns the last IPv4 address listed for the local host name, or null if there is none.
    /// </summary>
    internal static string GetLocalIP()
    {
        string retVal = null;
        var ipEntry = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
        var addr = ipEntry.AddressList;
        System.Net.IPAddress iPaddr;
        for (var i = 0; i < addr.Length; i++)
        {
            iPaddr = addr[i];
            if (iPaddr.AddressFamily.ToString() == "InterNetwork")
                retVal = iPaddr.ToString();
        }

        return retVal;
    }

    internal static string GetServerURL()
    {
        string sRetVal;

        // The stagingServer flag picks which of the two upload endpoints is used.
        if (stagingServer)
        {
            sRetVal = "http://staging.wxupload.example/bin.php";
        }
        else
        {
            sRetVal = "http://www.wxupload.example/bin.php";
        }

        return sRetVal;
    }

    /// <summary>
    /// Rounds half away from zero, so 2.5 gives 3 and -2.5 gives -3. The -32768 missing value maps
    /// to 255.
    /// </summary>
    internal static int RoundTemperature(float ftemp)
    {
        int rounded;
        if (ftemp == -32768d)
        {
            return 0xFF;
        }

        if (ftemp < 0d)
        {
            rounded = (int)(ftemp - 0.5);
        }
        else
        {
            rounded = (int)(ftemp + 0.5);
        }

        return rounded;
    }

    /// <summary>
    /// Copies one 52-byte record into the next slot of the shared upload packet. For example, with
    /// a count of 6 it copies into bytes 312–363.
    /// </summary>
    internal static unsafe int PutRecordForIPUpload(byte* recPtr)
    {
        for (var i = 0; i < 52; i++)
        {
            uploadPacket[uploadRecordCount * 52 + i] = recPtr[i];
        }

        uploadRecordCount = uploadRecordCount + 1;

        int result;
        // The seventh record fills the packet. It is sent, and the count resets whether or not the
        // upload succeeded.
        if (uploadRecordCount == 7)
        {
            var uploadResult = UploadArchivePacket();
            uploadRecordCount = 0;
            result = uploadResult;
        }
        else
        {
            result = 0;
        }

        return result;
    }
}
