internal partial class Module1
{
    /// <summary>
    /// Sets up an empty vector with room for num pointer slots. Words 3, 4 and 5 of the header hold
    /// the start of storage, the end of the used elements and the end of capacity. They are zeroed
    /// first so that a zero count leaves an empty vector and returns false. Otherwise the start and
    /// used-end both point at the new block, and the capacity end sits num*4 bytes past it. For
    /// example, num 10 gives a capacity end of start + 40, with size 0.
    /// </summary>
    internal static unsafe bool ReserveWeatherDataObjectPtrs(WeatherDataObjectPtrVector* a, uint num)
    {
        *((int*)a + 3) = 0;
        *((int*)a + 4) = 0;
        *((int*)a + 5) = 0;
        // Largest element count accepted. A count above this goes to the too-long handler instead
        // of being allocated.
        uint num2 = 1073741823U;
        bool result;
        if (num == 0U)
        {
            result = false;
        }
        else
        {
            uint num3;
            if (0U < num2)
            {
                num3 = num2;
            }
            else
            {
                num3 = 1U;
            }
            // Only a request larger than the cap is rejected. A count equal to the cap is still
            // allocated.
            if (num3 < num)
            {
                WeatherDataObjectPtrsTooLong();
            }
            else
            {
                *((int*)a + 3) = AllocateWeatherDataObjectPtrs(num, 0);
                *((int*)a + 4) = *((int*)a + 3);
                *((int*)a + 5) = *((int*)a + 3) + (int)num * 4;
            }
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Frees the storage block when there is one, then zeroes all three header words. A second
    /// call, or a later Reserve, then finds a consistent empty vector.
    /// </summary>
    internal static unsafe void ClearWeatherDataObjectPtrs(WeatherDataObjectPtrVector* a)
    {
        if (*((int*)a + 3) != 0)
        {
            delete((void*)(*((int*)a + 3)));
        }
        *((int*)a + 3) = 0;
        *((int*)a + 4) = 0;
        *((int*)a + 5) = 0;
    }

    /// <summary>
    /// Releases a block by its address alone. The element count is not needed to free it.
    /// </summary>
    internal static unsafe void DeallocatorAtWeatherDataObjectPtrs(WeatherDataObjectPtrAllocator* _this, WeatherDataObject** _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Builds a begin iterator in the caller's buffer b and returns b. Word 0 of the iterator gets
    /// the vector's word 0 as its container tag, and word 1 gets the element address. Difference
    /// later compares these tags.
    /// </summary>
    internal static unsafe DailySummaryObjectPtrIterator* CreateVectorIterator(DailySummaryObjectPtrVector* a, DailySummaryObjectPtrIterator* b)
    {
        DailySummaryObject** ptr = (DailySummaryObject**)(*((int*)a + 3));
        InitIteratorBase((DailySummaryObjectPtrIteratorBase*)b);
        // The position must lie between the start and the used-end of storage, inclusive.
        // Otherwise the invalid-parameter handler runs before the fields are written.
        if (a == null || (uint)(*((int*)a + 3)) > (uint)ptr || (uint)ptr > (uint)(*((int*)a + 4)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)b = *(int*)a;
        *((int*)b + 1) = (int)ptr;
        return b;
    }

    /// <summary>
    /// Same as CreateVectorIterator, but positioned at the used-end (word 4), one past the last
    /// element. With equal start and end, begin and end iterators compare equal, so a loop over an
    /// empty vector runs zero times.
    /// </summary>
    internal static unsafe DailySummaryObjectPtrIterator* CreateVectorIteratorEnd(DailySummaryObjectPtrVector* a, DailySummaryObjectPtrIterator* b)
    {
        DailySummaryObject** ptr = (DailySummaryObject**)(*((int*)a + 4));
        InitIteratorBase((DailySummaryObjectPtrIteratorBase*)b);
        if (a == null || (uint)(*((int*)a + 3)) > (uint)ptr || (uint)ptr > (uint)(*((int*)a + 4)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)b = *(int*)a;
        *((int*)b + 1) = (int)ptr;
        return b;
    }

    /// <summary>
    /// Same setup as ReserveWeatherDataObjectPtrs, for the daily-summary pointer vector. Zero
    /// returns false with all words cleared, and any accepted count returns true with size 0 and
    /// capacity count.
    /// </summary>
    internal static unsafe bool ReserveVector(DailySummaryObjectPtrVector* a, uint count)
    {
        *((int*)a + 3) = 0;
        *((int*)a + 4) = 0;
        *((int*)a + 5) = 0;
        uint num = 1073741823U;
        bool result;
        if (count == 0U)
        {
            result = false;
        }
        else
        {
            uint num2;
            if (0U < num)
            {
                num2 = num;
            }
            else
            {
                num2 = 1U;
            }
            if (num2 < count)
            {
                DailySummaryObjectPtrsTooLong();
            }
            else
            {
                *((int*)a + 3) = AllocateDailySummaryObjectPtrs(count, 0);
                *((int*)a + 4) = *((int*)a + 3);
                *((int*)a + 5) = *((int*)a + 3) + (int)count * 4;
            }
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Frees the daily-summary pointer storage and resets start, used-end and capacity end to zero.
    /// </summary>
    internal static unsafe void ClearVector(DailySummaryObjectPtrVector* a)
    {
        if (*((int*)a + 3) != 0)
        {
            delete((void*)(*((int*)a + 3)));
        }
        *((int*)a + 3) = 0;
        *((int*)a + 4) = 0;
        *((int*)a + 5) = 0;
    }

    internal static unsafe void DeallocatorAtVector(DailySummaryObjectPtrAllocator* _this, DailySummaryObject** _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Begin iterator for the database pointer vector. It takes word 3 as its position and copies
    /// the vector tag from word 0.
    /// </summary>
    internal static unsafe WeatherDatabasePtrIterator* CreateVectorIteratorWeatherDatabase(WeatherDatabasePtrVector* a, WeatherDatabasePtrIterator* b)
    {
        WeatherDatabase** ptr = (WeatherDatabase**)(*((int*)a + 3));
        InitIteratorBase((WeatherDatabasePtrIteratorBase*)b);
        if (a == null || (uint)(*((int*)a + 3)) > (uint)ptr || (uint)ptr > (uint)(*((int*)a + 4)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)b = *(int*)a;
        *((int*)b + 1) = (int)ptr;
        return b;
    }

    /// <summary>
    /// End iterator for the database pointer vector. It takes word 4 (used-end) as its position.
    /// </summary>
    internal static unsafe WeatherDatabasePtrIterator* CreateVectorIteratorWeatherDatabaseEnd(WeatherDatabasePtrVector* a, WeatherDatabasePtrIterator* b)
    {
        WeatherDatabase** ptr = (WeatherDatabase**)(*((int*)a + 4));
        InitIteratorBase((WeatherDatabasePtrIteratorBase*)b);
        if (a == null || (uint)(*((int*)a + 3)) > (uint)ptr || (uint)ptr > (uint)(*((int*)a + 4)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)b = *(int*)a;
        *((int*)b + 1) = (int)ptr;
        return b;
    }

    /// <summary>
    /// Reserves count database pointer slots, with the same cap, zero-count and header rules as the
    /// other Reserve methods.
    /// </summary>
    internal static unsafe bool ReserveVectorWeatherDatabasePtrs(WeatherDatabasePtrVector* a, uint count)
    {
        *((int*)a + 3) = 0;
        *((int*)a + 4) = 0;
        *((int*)a + 5) = 0;
        uint num = 1073741823U;
        bool result;
        if (count == 0U)
        {
            result = false;
        }
        else
        {
            uint num2;
            if (0U < num)
            {
                num2 = num;
            }
            else
            {
                num2 = 1U;
            }
            if (num2 < count)
            {
                WeatherDatabasePtrsTooLong();
            }
            else
            {
                *((int*)a + 3) = AllocateWeatherDatabasePtrs(count, 0);
                *((int*)a + 4) = *((int*)a + 3);
                *((int*)a + 5) = *((int*)a + 3) + (int)count * 4;
            }
            result = true;
        }
        return result;
    }

    internal static unsafe void ClearVectorWeatherDatabasePtrs(WeatherDatabasePtrVector* a)
    {
        if (*((int*)a + 3) != 0)
        {
            delete((void*)(*((int*)a + 3)));
        }
        *((int*)a + 3) = 0;
        *((int*)a + 4) = 0;
        *((int*)a + 5) = 0;
    }

    internal static unsafe void DeallocatorAtVectorWeatherDatabasePtrs(WeatherDatabasePtrAllocator* _this, WeatherDatabase** _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Begin iterator for the station pointer vector. Like the other begin iterators, it
    /// range-checks the position against words 3 and 4.
    /// </summary>
    internal static unsafe StationPtrIterator* CreateVectorIteratorStation(StationPtrVector* a, StationPtrIterator* b)
    {
        Station** ptr = (Station**)(*((int*)a + 3));
        InitIteratorBase((StationPtrIteratorBase*)b);
        if (a == null || (uint)(*((int*)a + 3)) > (uint)ptr || (uint)ptr > (uint)(*((int*)a + 4)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)b = *(int*)a;
        *((int*)b + 1) = (int)ptr;
        return b;
    }

    /// <summary>
    /// End iterator for the station pointer vector, placed one past the last used element.
    /// </summary>
    internal static unsafe StationPtrIterator* CreateVectorIteratorStationEnd(StationPtrVector* a, StationPtrIterator* b)
    {
        Station** ptr = (Station**)(*((int*)a + 4));
        InitIteratorBase((StationPtrIteratorBase*)b);
        if (a == null || (uint)(*((int*)a + 3)) > (uint)ptr || (uint)ptr > (uint)(*((int*)a + 4)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)b = *(int*)a;
        *((int*)b + 1) = (int)ptr;
        return b;
    }

    /// <summary>
    /// Reserves count station pointer slots. The capacity end becomes start + count*4 because each
    /// slot holds a 4-byte pointer.
    /// </summary>
    internal static unsafe bool ReserveVectorStationPtrs(StationPtrVector* a, uint count)
    {
        *((int*)a + 3) = 0;
        *((int*)a + 4) = 0;
        *((int*)a + 5) = 0;
        uint num = 1073741823U;
        bool result;
        if (count == 0U)
        {
            result = false;
        }
        else
        {
            uint num2;
            if (0U < num)
            {
                num2 = num;
            }
            else
            {
                num2 = 1U;
            }
            if (num2 < count)
            {
                StationPtrsTooLong();
            }
            else
            {
                *((int*)a + 3) = AllocateStationPtrs(count, 0);
                *((int*)a + 4) = *((int*)a + 3);
                *((int*)a + 5) = *((int*)a + 3) + (int)count * 4;
            }
            result = true;
        }
        return result;
    }

    internal static unsafe void ClearVectorStationPtrs(StationPtrVector* a)
    {
        if (*((int*)a + 3) != 0)
        {
            delete((void*)(*((int*)a + 3)));
        }
        *((int*)a + 3) = 0;
        *((int*)a + 4) = 0;
        *((int*)a + 5) = 0;
    }

    internal static unsafe void DeallocatorAtVectorStationPtrs(StationPtrAllocator* _this, Station** _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// End iterator for a buffer whose base address is in word 6 and whose length is in word 7. The
    /// position is base plus length, so base 0x2000 and length 16 give 0x2010.
    /// </summary>
    internal static unsafe BufferIterator* CreateBufferIteratorEnd(BufferContainer* a, BufferIterator* b)
    {
        uint num = (uint)(*((int*)a + 6) + *((int*)a + 7));
        InitIteratorBase((BufferIteratorBase*)b);
        if (a == null || (uint)(*((int*)a + 6)) > num || num > (uint)(*((int*)a + 6) + *((int*)a + 7)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)b = *(int*)a;
        *((int*)b + 1) = (int)num;
        return b;
    }

    /// <summary>
    /// Returns how many 4-byte pointer elements separate two iterators. Both must carry the same
    /// nonzero container tag in word 0; otherwise the invalid-parameter handler runs. Addresses
    /// 0x1010 and 0x1000 differ by 16 bytes, and the shift by 2 turns that into 4 elements.
    /// </summary>
    internal static unsafe int Difference(DailySummaryObjectPtrConstIterator* a, DailySummaryObjectPtrConstIterator* _Right)
    {
        int num;
        // A zero tag marks an iterator that belongs to no container.
        if (*(int*)a != 0)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        int result;
        if (num == 0 || *(int*)a != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        result = *((int*)a + 1) - *((int*)_Right + 1) >> 2;
        return result;
    }

    /// <summary>
    /// Element distance between two database pointer iterators. It applies the same tag check and
    /// byte-to-element shift.
    /// </summary>
    internal static unsafe int Difference(WeatherDatabasePtrConstIterator* a, WeatherDatabasePtrConstIterator* _Right)
    {
        int num;
        if (*(int*)a != 0)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        int result;
        if (num == 0 || *(int*)a != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        result = *((int*)a + 1) - *((int*)_Right + 1) >> 2;
        return result;
    }

    /// <summary>
    /// Element distance between two station pointer iterators, computed as (a - b) / 4 by the
    /// shift.
    /// </summary>
    internal static unsafe int Difference(StationPtrConstIterator* a, StationPtrConstIterator* _Right)
    {
        int num;
        if (*(int*)a != 0)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        int result;
        if (num == 0 || *(int*)a != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        result = *((int*)a + 1) - *((int*)_Right + 1) >> 2;
        return result;
    }

    /// <summary>
    /// Sort comparator over an array of record pointers, as used by qsort-style routines. Each
    /// argument points at a slot holding a record pointer. Records are ordered by the float at byte
    /// offset 44, widened to double. If either value is NaN, both tests fail and the pair counts as
    /// equal.
    /// </summary>
    internal unsafe static int CompareGallons(void* __TPtr, void* ptr)
    {
        ReportRecord* ptr2 = *(ReportRecord**)__TPtr;
        ReportRecord* ptr3 = *(ReportRecord**)ptr;
        int result;
        if ((double)(*(float*)((byte*)ptr2 + 44)) < (double)(*(float*)((byte*)ptr3 + 44)))
        {
            result = -1;
        }
        else if ((double)(*(float*)((byte*)ptr2 + 44)) > (double)(*(float*)((byte*)ptr3 + 44)))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Stores the date string at byte offset 260 of the file object. It then reads one 1284-byte
    /// block into the area starting at byte offset 520, and returns the result of Read.
    /// </summary>
    internal static unsafe int ReadPublicData(FuelDataFile* a, sbyte* pDateStr)
    {
        strcpy((sbyte*)a + 260, pDateStr);
        return Read((BinaryFile*)a, (void*)((sbyte*)a + 520), 1284);
    }

    internal unsafe static void OnInitDialog(CalcKFactorDialog* _this)
    {
        OnInitDialog((MyDialogBox*)_this);
    }

    /// <summary>
    /// Message handler. 272 and 273 are the Win32 WM_INITDIALOG and WM_COMMAND codes, and command
    /// IDs 1 and 2 are IDOK and IDCANCEL. Messages it does not handle go to the base dialog
    /// procedure.
    /// </summary>
    internal unsafe static int DialogProc(CalcKFactorDialog* _this, HWND__* hDlg, uint wMsg, uint wParam, int lParam)
    {
        uint num = wMsg;
        int result;
        if (num == 272U)
        {
            // A failed setup closes the dialog at once with the cancel code, so the caller sees it
            // as cancelled.
            if (InitDialog(_this) == -1)
            {
                EndDialog(hDlg, 2);
                result = 1;
            }
            else
            {
                CenterWindow(hDlg);
                result = 1;
            }
        }
        else if (num != 273U)
        {
            result = DialogProc((MyDialogBox*)_this, hDlg, wMsg, wParam, lParam);
        }
        else
        {
            ushort num2 = (ushort)(wParam & 65535U);
            if (num2 == 1)
            {
                // When OnOK returns -1, the message counts as handled but the dialog stays open so
                // the user can correct the input.
                if (OnOK(_this) == -1)
                {
                    result = 1;
                }
                else
                {
                    EndDialog(hDlg, 1);
                    result = 1;
                }
            }
            else if (num2 == 2)
            {
                EndDialog(hDlg, 2);
                result = 1;
            }
            else
            {
                result = DialogProc((MyDialogBox*)_this, hDlg, wMsg, wParam, lParam);
            }
        }
        return result;
    }

    internal unsafe static void OnInitDialog(FuelReportDialog* _this)
    {
        OnInitDialog((MyDialogBox*)_this);
    }

    /// <summary>
    /// Handles messages with the same init, OK and Cancel flow as the K-factor dialog. OK closes
    /// with 1 only when OnOK succeeds.
    /// </summary>
    internal unsafe static int DialogProc(FuelReportDialog* _this, HWND__* hDlg, uint wMsg, uint wParam, int lParam)
    {
        uint num = wMsg;
        int result;
        if (num == 272U)
        {
            if (InitDialog(_this) == -1)
            {
                EndDialog(hDlg, 2);
                result = 1;
            }
            else
            {
                CenterWindow(hDlg);
                result = 1;
            }
        }
        else if (num != 273U)
        {
            result = DialogProc((MyDialogBox*)_this, hDlg, wMsg, wParam, lParam);
        }
        else
        {
            ushort num2 = (ushort)(wParam & 65535U);
            if (num2 == 1)
            {
                if (OnOK(_this) == -1)
                {
                    result = 1;
                }
                else
                {
                    EndDialog(hDlg, 1);
                    result = 1;
                }
            }
            else if (num2 == 2)
            {
                EndDialog(hDlg, 2);
                result = 1;
            }
            else
            {
                result = DialogProc((MyDialogBox*)_this, hDlg, wMsg, wParam, lParam);
            }
        }
        return result;
    }

    /// <summary>
    /// Dialog procedure that also routes three extra control IDs: 1306 to SelectAll and 1488 to
    /// EditFocusLost. Control 1474 gets the initial focus.
    /// </summary>
    internal unsafe static int DialogProc(FuelEstimateDialog* _this, HWND__* hDlg, uint wMsg, uint wParam, int lParam)
    {
        uint num = wMsg;
        int result;
        if (num == 272U)
        {
            if (InitDialog(_this) == -1)
            {
                EndDialog(hDlg, 2);
                result = 1;
            }
            else
            {
                CenterWindow(hDlg);
                // The dialog window handle is stored in word 1 of the object. Focus is moved to
                // control 1474 here.
                SetFocus(GetDlgItem((HWND__*)(*((int*)_this + 1)), 1474));
                // Returning 0 from WM_INITDIALOG tells Windows not to set the default focus. That
                // keeps the SetFocus call just made.
                result = 0;
            }
        }
        else if (num != 273U)
        {
            result = DialogProc((MyDialogBox*)_this, hDlg, wMsg, wParam, lParam);
        }
        else
        {
            ushort num2 = (ushort)(wParam & 65535U);
            if (num2 != 1)
            {
                if (num2 != 1306)
                {
                    if (num2 != 1488)
                    {
                        if (num2 != 2)
                        {
                            result = DialogProc((MyDialogBox*)_this, hDlg, wMsg, wParam, lParam);
                        }
                        else
                        {
                            EndDialog(hDlg, 2);
                            result = 1;
                        }
                    }
                    else
                    {
                        // A -1 from EditFocusLost marks the message handled. Any other result
                        // still lets the base procedure process the same command.
                        if (EditFocusLost(_this) == -1)
                        {
                            result = 1;
                        }
                        else
                        {
                            result = DialogProc((MyDialogBox*)_this, hDlg, wMsg, wParam, lParam);
                        }
                    }
                }
                else
                {
                    if (SelectAll(_this) == -1)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = DialogProc((MyDialogBox*)_this, hDlg, wMsg, wParam, lParam);
                    }
                }
            }
            else if (OnOK(_this) == -1)
            {
                result = 1;
            }
            else
            {
                EndDialog(hDlg, 1);
                result = 1;
            }
        }
        return result;
    }

    /// <summary>
    /// Picks a number not yet in the list of longs at word 12, whose count is in word 16. An empty
    /// list gives 1. Otherwise it returns the largest value plus 1, so {3, 7, 5} gives 8. Negative
    /// values never raise the maximum, which starts at 0.
    /// </summary>
    internal unsafe static int FindUnusedNumber(FuelDemandDialog* _this)
    {
        int num = 0;
        int result;
        if (*((int*)_this + 16) == 0)
        {
            result = 1;
        }
        else
        {
            int num2 = 0;
            while ((uint)num2 < (uint)(*((int*)_this + 16)))
            {
                int num3;
                if (GetLong((Longs*)((int*)_this + 12), (uint)num2) > num)
                {
                    num3 = GetLong((Longs*)((int*)_this + 12), (uint)num2);
                }
                else
                {
                    num3 = num;
                }
                num = num3;
                num2 = num2 + 1;
            }
            // When the maximum has reached 99999999, adding 1 would pass the limit. The code then
            // scans upward from 0 for the first value not in the list, and returns -1 if every
            // value below 99999999 is taken.
            if (num >= 99999999)
            {
                int num4 = 0;
                while (num4 < 99999999 && ContainsLong((Longs*)((int*)_this + 12), num4) != 0)
                {
                    num4 = num4 + 1;
                }
                if (num4 == 99999999)
                {
                    result = -1;
                }
                else
                {
                    result = num4;
                }
            }
            else
            {
                result = num + 1;
            }
        }
        return result;
    }

    /// <summary>
    /// Comparator that orders record pointers by the string at byte offset 4, ignoring case. The
    /// raw _strcmpi result is normalized to -1, 0 or 1.
    /// </summary>
    internal unsafe static int CompareNames(void* vA, void* vB)
    {
        ReportRecord* ptr = *(ReportRecord**)vA;
        ReportRecord* ptr2 = *(ReportRecord**)vB;
        int num = _strcmpi((sbyte*)ptr + 4, (sbyte*)ptr2 + 4);
        int result;
        if (num < 0)
        {
            result = -1;
        }
        else if (num > 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Dispatches messages for this dialog. Any command whose high word of wParam (the notification
    /// code) is 2 goes to OnEditFocus, whatever control sent it. Otherwise the low word (the
    /// control ID) selects the action.
    /// </summary>
    internal unsafe static int ProcessMessage(FuelDemandDialog* _this, HWND__* hDlg, uint wMsg, uint wParam, int lParam)
    {
        uint num = wMsg;
        int result;
        if (num == 272U)
        {
            if (InitDialog(_this) == -1)
            {
                EndDialog(hDlg, 2);
                result = 1;
            }
            else
            {
                CenterWindow(hDlg);
                result = 1;
            }
        }
        else if (num != 273U)
        {
            result = DialogProc((MyDialogBox*)_this, hDlg, wMsg, wParam, lParam);
        }
        else if ((ushort)(wParam >> 16 & 65535U) == 2)
        {
            OnEditFocus(_this);
            result = 1;
        }
        else
        {
            ushort num2 = (ushort)(wParam & 65535U);
            if (num2 <= 1140)
            {
                if (num2 == 1140)
                {
                    OnSelectall(_this);
                    result = 1;
                }
                else if (num2 != 2)
                {
                    result = DialogProc((MyDialogBox*)_this, hDlg, wMsg, wParam, lParam);
                }
                else
                {
                    EndDialog(hDlg, 2);
                    result = 1;
                }
            }
            else
            {
                // IDs from 1141 up are shifted to a 0-based switch index. So 1141 is Clear, 1142
                // is OK, 1143 is the quit action, and case 165 is ID 1306.
                num2 -= 1141;
                switch (num2)
                {
                    case 0:
                        OnClear(_this);
                        result = 1;
                        break;
                    case 1:
                        if (OnOK(_this) == -1)
                        {
                            result = 1;
                        }
                        else
                        {
                            EndDialog(hDlg, 1);
                            result = 1;
                        }
                        break;
                    case 2:
                        OnQuitfuelst(_this);
                        result = 1;
                        break;
                    case 165:
                        OnEditFocus(_this);
                        result = 1;
                        break;
                    default:
                        result = DialogProc((MyDialogBox*)_this, hDlg, wMsg, wParam, lParam);
                        break;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Three-way comparator for ints, for qsort-style sorting. It compares rather than subtracts,
    /// so values near the int limits cannot overflow into a wrong sign.
    /// </summary>
    internal unsafe static int LongCompare(void* a, void* b)
    {
        int result;
        if (*(int*)a < *(int*)b)
        {
            result = -1;
        }
        else if (*(int*)a > *(int*)b)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Frees the storage held in word 1 and nulls it, so a repeated call does not free the same
    /// block twice.
    /// </summary>
    internal unsafe static void ClearLongs(Longs* a)
    {
        if (*((int*)a + 1) != 0)
        {
            free((void*)(*((int*)a + 1)));
        }
        *((int*)a + 1) = 0;
    }

    /// <summary>
    /// Stores a pointer in the list as a 32-bit int. ToPointer casts it back, so both depend on
    /// addresses fitting in an int.
    /// </summary>
    internal unsafe static int AddPointer(Pointers* a, void* p)
    {
        return AddLong((Longs*)a, (int)p);
    }

    internal unsafe static void* ToPointer(Pointers* a, int index)
    {
        return (void*)GetLong((Longs*)a, (uint)index);
    }

    /// <summary>
    /// Frees every stored pointer, then the list storage itself. The element count is read from
    /// word 4, and each pointee must have come from the C allocator.
    /// </summary>
    internal unsafe static void ClearPointers(Pointers* a)
    {
        uint num = 0U;
        while (num < (uint)(*((int*)a + 4)))
        {
            free((void*)GetLong((Longs*)a, num));
            num += 1U;
        }
        ClearLongs((Longs*)a);
    }

    /// <summary>
    /// Packs a date into one int as year&lt;&lt;16 | month&lt;&lt;8 | day, computed in two
    /// shift-and-add steps. For example, month 3, day 15, year 7 gives (7*256+3)*256+15 = 459535.
    /// Month and day must each fit in 8 bits or they spill into the next field.
    /// </summary>
    internal unsafe static int AddDate(DateList* a, int month, int day, int year)
    {
        int num = year;
        int num2 = num << 8;
        int num3 = num2 + month;
        int num4 = num3 << 8;
        int num5 = num4 + day;
        return AddLong((Longs*)a, num5);
    }

    /// <summary>
    /// Unpacks the value stored by AddDate into the three out-parameters, lowest byte first. A
    /// GetLong result of -1 is treated as not found, returns -1 and leaves the outputs unchanged.
    /// </summary>
    internal unsafe static int GetDate(DateList* a, uint index, int* month, int* day, int* year)
    {
        int num = GetLong((Longs*)a, index);
        int result;
        if (num == -1)
        {
            result = -1;
        }
        else
        {
            *day = (num & 255);
            num >>= 8;
            *month = (num & 255);
            num >>= 8;
            *year = num;
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Same unpacking as GetDate, but the day, month and year go into words 7, 6 and 8 of the list
    /// object. Outputs are not written on a -1 lookup.
    /// </summary>
    internal unsafe static int GetVectorDate(DateList* a, uint index)
    {
        int num = GetLong((Longs*)a, index);
        int result;
        if (num == -1)
        {
            result = -1;
        }
        else
        {
            *((int*)a + 7) = (num & 255);
            num >>= 8;
            *((int*)a + 6) = (num & 255);
            num >>= 8;
            *((int*)a + 8) = num;
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Sets the grow increment (word 2) and start size (word 4) before GrowInts runs, so that call
    /// sees both values.
    /// </summary>
    internal unsafe static Ints* InitInts(Ints* a, int startSize, int growInc)
    {
        *((int*)a + 2) = growInc;
        *((int*)a + 4) = startSize;
        GrowInts(a);
        return a;
    }

    internal unsafe static int intCompare(void* a, void* b)
    {
        int result;
        if (*(int*)a < *(int*)b)
        {
            result = -1;
        }
        else if (*(int*)a > *(int*)b)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Frees the buffer in word 0, then zeroes word 3 and the buffer pointer so the object can be
    /// reused as empty.
    /// </summary>
    internal unsafe static void ClearInts(Ints* a)
    {
        if (*(int*)a != 0)
        {
            free((void*)(*(int*)a));
        }
        *((int*)a + 3) = 0;
        *(int*)a = 0;
    }

    /// <summary>
    /// Frees the buffer but leaves word 0 unchanged. Unlike ClearInts, it suits only an object that
    /// is discarded afterward.
    /// </summary>
    internal unsafe static void DeleteInts(Ints* a)
    {
        if (*(int*)a != 0)
        {
            free((void*)(*(int*)a));
        }
    }

    /// <summary>
    /// Forwards to the ANSI GetMessageA with the same window and filter range.
    /// </summary>
    internal unsafe static int GetMessage(tagMSG* lpMsg, HWND__* hWnd, uint wMsgFilterMin, uint wMsgFilterMax)
    {
        return GetMessageA(lpMsg, hWnd, wMsgFilterMin, wMsgFilterMax);
    }

    internal unsafe static void ClearRainRecordPtrs(RainRecordPtrs* _this)
    {
        DeletePointers((Pointers*)_this);
    }

    /// <summary>
    /// Looks up a data list from the int at word 287 and the short at byte offset 1156.
    /// </summary>
    internal unsafe static DataList* GetData(Station* a)
    {
        return GetDataList(*((int*)a + 287), *(short*)((int*)a + 289));
    }

    /// <summary>
    /// Same lookup, but reads the short at byte offset 1154 instead, so the two methods select
    /// different data lists.
    /// </summary>
    internal unsafe static DataList* GetData1(Station* a)
    {
        return GetDataList(*((int*)a + 287), *((short*)a + 577));
    }

    internal static void dui()
    {
    }

    internal static void dul()
    {
    }

    internal static void dum()
    {
    }

    internal unsafe static int AddBits(SerialSession* a, byte bits)
    {
        return -1;
    }

    internal unsafe static int ReadString(SerialSession* a, byte* dataStr)
    {
        return -1;
    }

    internal unsafe static int OnInitDialog(SerialSession* _this)
    {
        return 0;
    }

    internal unsafe static void OnInitDialog(MyWindow* _this)
    {
    }

    /// <summary>
    /// Gives keyboard focus to the window whose handle is stored in word 1.
    /// </summary>
    internal unsafe static void SetFocus(MyWindow* _this)
    {
        SetFocus((HWND__*)(*((int*)_this + 1)));
    }

    /// <summary>
    /// Leaves every message to the default window procedure.
    /// </summary>
    internal unsafe static int DialogProc(MyWindow* _this, HWND__* hWnd, uint message, uint wParam, int lParam)
    {
        return DefWindowProcA(hWnd, message, wParam, lParam);
    }

    internal unsafe static void OnInitDialog(MyMDIChildWindow* _this)
    {
    }

    internal unsafe static void SetFocus(MyMDIChildWindow* _this)
    {
        SetFocus((HWND__*)(*((int*)_this + 1)));
    }

    /// <summary>
    /// Sets the text of child control idNo through the ANSI API, using the dialog handle in word 1.
    /// </summary>
    internal unsafe static void SetItemText(MyDialogBox* _this, uint idNo, sbyte* text)
    {
        SetWindowTextA(GetDlgItem((HWND__*)(*((int*)_this + 1)), (int)idNo), text);
    }

    /// <summary>
    /// Copies at most size characters of control idNo's text into the caller's buffer, including
    /// the terminator.
    /// </summary>
    internal unsafe static void GetItemText(MyDialogBox* _this, uint idNo, sbyte* text, int size)
    {
        GetWindowTextA(GetDlgItem((HWND__*)(*((int*)_this + 1)), (int)idNo), text, size);
    }

    internal unsafe static void OnInitDialog(LongMessageDialog* _this)
    {
        OnInitDialog((MyDialogBox*)_this);
    }

    /// <summary>
    /// Here InitDialog returns a bool instead of -1 on failure. Both OK and Cancel close the
    /// dialog, each with its own code.
    /// </summary>
    internal unsafe static int DialogProc(LongMessageDialog* _this, HWND__* hDlg, uint wMsg, uint wParam, int lParam)
    {
        uint num = wMsg;
        int result;
        if (num == 272U)
        {
            if (InitDialog(_this))
            {
                CenterWindow(hDlg);
                result = 1;
            }
            else
            {
                EndDialog(hDlg, 2);
                result = 1;
            }
        }
        else if (num != 273U)
        {
            result = DialogProc((MyDialogBox*)_this, hDlg, wMsg, wParam, lParam);
        }
        else
        {
            ushort num2 = (ushort)(wParam & 65535U);
            if (num2 == 1)
            {
                EndDialog(hDlg, 1);
                result = 1;
            }
            else if (num2 == 2)
            {
                EndDialog(hDlg, 2);
                result = 1;
            }
            else
            {
                result = DialogProc((MyDialogBox*)_this, hDlg, wMsg, wParam, lParam);
            }
        }
        return result;
    }

    internal static void DataCleared()
    {
    }

    /// <summary>
    /// Uppercases a NUL-terminated string in place, one character at a time with toupper. It
    /// returns the same pointer so calls can be chained.
    /// </summary>
    internal unsafe static sbyte* MakeUpper(sbyte* s)
    {
        int num = 0;
        while (*(sbyte*)((int)s + num) != 0)
        {
            *(sbyte*)((int)s + num) = (sbyte)toupper((int)(*(sbyte*)((int)s + num)));
            num = num + 1;
        }
        return s;
    }

    internal unsafe static void OnInitDialog(NoaaSetupDialog* _this)
    {
        OnInitDialog((MyDialogBox*)_this);
    }

    /// <summary>
    /// Uses the same init, OK and Cancel flow as the other dialogs. A failed OnOK keeps the dialog
    /// open.
    /// </summary>
    internal unsafe static int DialogProc(NoaaSetupDialog* _this, HWND__* hDlg, uint wMsg, uint wParam, int lParam)
    {
        uint num = wMsg;
        int result;
        if (num == 272U)
        {
            if (InitDialog(_this) == -1)
            {
                EndDialog(hDlg, 2);
                result = 1;
            }
            else
            {
                CenterWindow(hDlg);
                result = 1;
            }
        }
        else if (num != 273U)
        {
            result = DialogProc((MyDialogBox*)_this, hDlg, wMsg, wParam, lParam);
        }
        else
        {
            ushort num2 = (ushort)(wParam & 65535U);
            if (num2 == 1)
            {
                if (OnOK(_this) == -1)
                {
                    result = 1;
                }
                else
                {
                    EndDialog(hDlg, 1);
                    result = 1;
                }
            }
            else if (num2 == 2)
            {
                EndDialog(hDlg, 2);
                result = 1;
            }
            else
            {
                result = DialogProc((MyDialogBox*)_this, hDlg, wMsg, wParam, lParam);
            }
        }
        return result;
    }

    internal unsafe static void OnInitDialog(HorizontalAxis* _this)
    {
    }

    /// <summary>
    /// Copies the first date only when the count at byte offset 1656 is positive. The source is the
    /// DateTime 48 bytes into the block whose address is at byte offset 1588. With a zero count,
    /// aDate is left as it was.
    /// </summary>
    internal unsafe static void GetFirstDate(Plot* _this, DateTime* aDate)
    {
        if (*((short*)_this + 828) > 0)
        {
            CopyDateTime(aDate, (DateTime*)(*(int*)((int)_this + 1588) + 48));
        }
    }
}
