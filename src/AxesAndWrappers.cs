internal partial class Module1 {
    /// <summary>
    /// Forwards to the ANSI GetTextMetricsA, which fills lptm with the metrics of the font
    /// currently selected into hdc.
    /// </summary>
    internal static unsafe int GetTextMetrics(HDC__* hdc, tagTEXTMETRICA* lptm) {
        return GetTextMetricsA(hdc, lptm);
    }

    internal static unsafe void DateTimeDestroy(DateTime* dateTime) {
    }

    /// <summary>
    /// Fills tickpos[0..divisions] with divisions + 1 pixel positions spread from start_pixel to
    /// start_pixel + npixels - 1, so the caller's array needs at least divisions + 1 slots. The two
    /// end ticks are placed first, and the inner ticks are then spread over the npixels - 2
    /// interior pixels.
    /// </summary>
    internal static unsafe void AxisComputeTickPositions(Axis* axis, int start_pixel, int npixels, int divisions, int* tickpos) {
        // A span of two pixels or fewer has no interior, so every tick but the last sits on
        // start_pixel and the last sits one pixel further on.
        if (npixels <= 2) {
            for (int i = 0; i < divisions; i++) {
                tickpos[i] = start_pixel;
            }
            tickpos[divisions] = start_pixel + 1;
            return;
        }

        tickpos[0] = start_pixel;
        tickpos[divisions] = start_pixel + npixels - 1;
        // From here npixels counts only the interior pixels between the two end ticks, and gaps
        // counts the divisions - 1 inner ticks that must be placed. Spacing is the even share of
        // free pixels per division, and remainder is what is left after that share is given out.
        npixels = npixels - 2;
        int gaps = divisions - 1;
        int spacing = (npixels - gaps) / divisions;
        int remainder = npixels - gaps - divisions * spacing;
        int offset = 0;
        int tick = 1;

        // Example of the other branch: start_pixel 0, npixels 12, divisions 3 gives ends 0 and 11,
        // 10 interior pixels, spacing 2 and remainder 2. The loop puts tick 1 at 4 and tick 2 at
        // 8, so the gaps are 4, 4 and 3.
        if (npixels < divisions) {
            // More ticks than pixels: several ticks share a pixel.
            int ticksPerPixel = divisions / npixels;
            int extra = divisions - ticksPerPixel * npixels;
            int count = 0;
            for (int i = 0; i < divisions; i++) {
                if (count == ticksPerPixel) {
                    // The leftover tick goes on the same pixel as the group just filled, and i is
                    // advanced so the next write lands in the following slot.
                    if (extra > 0) {
                        tickpos[i + 1] = offset + start_pixel + 1;
                        extra--;
                        i++;
                    }
                    offset++;
                    count = 0;
                }
                tickpos[i + 1] = offset + start_pixel + 1;
                count++;
            }
        } else {
            // A tick is placed after each run of spacing skipped pixels. While remainder lasts,
            // one more pixel is skipped first, so the first gaps are one pixel wider than the
            // later ones.
            for (int pixel = 0; pixel < npixels; pixel++) {
                if (offset == spacing) {
                    if (remainder > 0) {
                        pixel++;
                        remainder--;
                    }
                    tickpos[tick] = pixel + start_pixel + 1;
                    tick++;
                    offset = 0;
                } else {
                    offset++;
                }
            }
        }
    }

    /// <summary>
    /// Reads the tick array at offset 4 and the step, length, baseline, device context and colours
    /// from fixed offsets, then draws one vertical grid line at every step-th tick. The tick array
    /// must already have been filled by HorizontalAxisComputeTicks.
    /// </summary>
    internal static unsafe void HorizontalAxisDrawGrid(HorizontalAxis* axis) {
        byte* fields = (byte*)axis;
        int* ticks = (int*)(fields + 4);
        int step = *(int*)(fields + 424);
        int gridLength = *(int*)(fields + 428);
        int baseline = *(int*)(fields + 440);
        HDC__* hdc = *(HDC__**)(fields + 448);

        // Printers get dashed grid lines, other devices dotted ones.
        HPEN__* pen;
        if (GetDeviceCaps(hdc, 2) == 2) {
            pen = CreatePen(1, 1, *(uint*)(fields + 456));
        } else {
            pen = CreatePen(2, 1, *(uint*)(fields + 456));
        }
        // The old pen is kept so it can be put back before the new pen is deleted. GDI objects
        // should not be deleted while they are still selected into a DC.
        HPEN__* oldPen = (HPEN__*)SelectObject(hdc, pen);
        // With a styled pen, the background colour fills the gaps between dashes or dots when the
        // DC's background mode is opaque.
        SetBkColor(hdc, *(uint*)(fields + 460));

        // Starting at step skips tick 0, so no grid line is drawn over the axis origin. Lines run
        // from the baseline toward smaller y.
        int index = step;
        for (int line = 0; line < *(int*)(fields + 420) - 1; line++) {
            MoveToEx(hdc, ticks[index], baseline, null);
            LineTo(hdc, ticks[index], baseline - gridLength + 1);
            index += step;
        }
        // When the flag at offset 432 is set, one more line is drawn at the next step position
        // past the loop, which is the tick with index equal to the int at 420 times step.
        if (*(int*)(fields + 432) != 0) {
            MoveToEx(hdc, ticks[index], baseline, null);
            LineTo(hdc, ticks[index], baseline - gridLength + 1);
        }

        SelectObject(hdc, oldPen);
        if (pen != null) {
            DeleteObject(pen);
        }
    }

    internal static unsafe void HorizontalAxisComputeTicks(HorizontalAxis* axis) {
        byte* fields = (byte*)axis;
        // The division count handed over is the product of the ints at offsets 420 and 424, and
        // the positions are written into the tick array at offset 4. The drawing methods below
        // read that array with the same product as their bound.
        AxisComputeTickPositions((Axis*)axis, *(int*)(fields + 436), *(int*)(fields + 416), *(int*)(fields + 420) * *(int*)(fields + 424), (int*)(fields + 4));
    }

    /// <summary>
    /// Draws a mark at tick 0 and then at every n-th tick up to the last one, from the baseline
    /// toward larger y. The int at 420 times the int at 424 gives the division count, so there are
    /// that many plus one ticks. n must be positive, because with zero the index never advances.
    /// </summary>
    internal static unsafe void HorizontalAxisDrawTickMarks(HorizontalAxis* axis, int n, int MarkSize) {
        byte* fields = (byte*)axis;
        int* ticks = (int*)(fields + 4);
        int baseline = *(int*)(fields + 440);
        HDC__* hdc = *(HDC__**)(fields + 448);
        int tickCount = *(int*)(fields + 420) * *(int*)(fields + 424) + 1;
        for (int i = 0; i < tickCount; i += n) {
            MoveToEx(hdc, ticks[i], baseline, null);
            LineTo(hdc, ticks[i], baseline + MarkSize);
        }
    }

    /// <summary>
    /// The flag at offset 484 picks the side. When it is zero, marks go toward smaller x, and
    /// otherwise toward larger x. The grid below uses the same flag but draws to the opposite side.
    /// </summary>
    internal static unsafe void VerticalAxisDrawTickMarks(VerticalAxis* axis, int n, int MarkSize) {
        byte* fields = (byte*)axis;
        int* ticks = (int*)(fields + 4);
        int x = *(int*)(fields + 436);
        HDC__* hdc = *(HDC__**)(fields + 448);
        int tickCount = *(int*)(fields + 420) * *(int*)(fields + 424) + 1;
        for (int i = 0; i < tickCount; i += n) {
            if (*(int*)(fields + 484) == 0) {
                MoveToEx(hdc, x, ticks[i], null);
                LineTo(hdc, x - MarkSize, ticks[i]);
            } else {
                MoveToEx(hdc, x, ticks[i], null);
                LineTo(hdc, x + MarkSize, ticks[i]);
            }
        }
    }

    /// <summary>
    /// Only values from 1 to 10 are stored. Anything else leaves the previous interval unchanged
    /// and gives no indication that it was ignored.
    /// </summary>
    internal static unsafe void VerticalAxisSetLabelInterval(VerticalAxis* axis, int interval) {
        if (interval <= 10 && interval > 0) {
            *(int*)((byte*)axis + 492) = interval;
        }
    }

    /// <summary>
    /// Mirrors HorizontalAxisDrawGrid with horizontal lines at ticks step, 2·step, and so on. It
    /// draws as many lines as the int at offset 420 gives, with no extra-line flag.
    /// </summary>
    internal static unsafe void VerticalAxisDrawGrid(VerticalAxis* axis) {
        byte* fields = (byte*)axis;
        int* ticks = (int*)(fields + 4);
        int step = *(int*)(fields + 424);
        int gridLength = *(int*)(fields + 428);
        int x = *(int*)(fields + 436);
        HDC__* hdc = *(HDC__**)(fields + 448);

        // Printers get dashed grid lines, other devices dotted ones.
        HPEN__* pen;
        if (GetDeviceCaps(hdc, 2) == 2) {
            pen = CreatePen(1, 1, *(uint*)(fields + 456));
        } else {
            pen = CreatePen(2, 1, *(uint*)(fields + 456));
        }
        HPEN__* oldPen = (HPEN__*)SelectObject(hdc, pen);
        SetBkColor(hdc, *(uint*)(fields + 460));

        int index = step;
        for (int line = 0; line < *(int*)(fields + 420); line++) {
            // When the flag is zero, grid lines extend toward larger x, away from the tick marks,
            // which then point toward smaller x.
            if (*(int*)(fields + 484) == 0) {
                MoveToEx(hdc, x, ticks[index], null);
                LineTo(hdc, x + gridLength - 1, ticks[index]);
            } else {
                MoveToEx(hdc, x, ticks[index], null);
                LineTo(hdc, x - gridLength + 1, ticks[index]);
            }
            index += step;
        }

        SelectObject(hdc, oldPen);
        if (pen != null) {
            DeleteObject(pen);
        }
    }

    internal static unsafe void DataRecordObjectDestroy(DataRecordObject* record) {
    }

    /// <summary>
    /// The BinaryFile memory is used as two character buffers: a directory at bytes 0 to 259 and a
    /// file name starting at byte 260.
    /// </summary>
    internal static unsafe BinaryFile* BinaryFileInit(BinaryFile* file, sbyte* dirName, sbyte* fileName) {
        sbyte* path = (sbyte*)file;
        strncpy_s(path, 260u, dirName, 256u);
        // Forcing a terminator at index 255 keeps at most 255 directory characters, whatever
        // strncpy_s copied.
        path[255] = 0;
        strncpy_s(path + 260, 260u, fileName, 128u);
        // Byte 387 is 260 + 127, so the file name is capped at 127 characters.
        path[387] = 0;
        return file;
    }

    internal static unsafe BinaryFile* BinaryFileInit(BinaryFile* file, sbyte* fileName) {
        sbyte* path = (sbyte*)file;
        // Fills the directory part with the current working directory, limited to 256 bytes,
        // instead of a directory the caller supplies.
        _getcwd(path, 256);
        strncpy_s(path + 260, 260u, fileName, 128u);
        path[387] = 0;
        return file;
    }

    internal static unsafe sbyte* strstr(sbyte* _Str, sbyte* _SubStr) {
        return feh(_Str, _SubStr);
    }

    internal static unsafe int GetObject(void* h, int c, void* pv) {
        return GetObjectA(h, c, pv);
    }

    internal static unsafe int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam) {
        return SendMessageA(hWnd, Msg, wParam, lParam);
    }

    internal static unsafe int MessageBox(HWND__* hWnd, sbyte* lpText, sbyte* lpCaption, uint uType) {
        return MessageBoxA(hWnd, lpText, lpCaption, uType);
    }

    /// <summary>
    /// Returns the int at offset 5112 minus a short read from the newest of the 16-byte entries
    /// that start at offset 212. It returns 0 when the entry count at offset 5128 is zero or
    /// negative.
    /// </summary>
    internal static unsafe int WeatherDatabaseGetRecordsSinceLastEntry(WeatherDatabase* database) {
        byte* fields = (byte*)database;
        int entryCount = *(int*)(fields + 5128);
        if (entryCount > 0) {
            // For example, with 3 entries the short is read at 212 + 2·16 + 10 = 254, the tenth
            // byte of the third entry.
            return *(int*)(fields + 5112) - *(short*)(fields + 212 + (entryCount - 1) * 16 + 10);
        }
        return 0;
    }

    internal static unsafe void BrowserDraw(Browser* browser, HDC__* hDC) {
    }

    internal static unsafe void BrowserDrawRecord(Browser* browser, int recNum) {
    }

    internal static unsafe void BrowserSelectRecord(Browser* browser, int recNum) {
    }

    internal static unsafe int BrowserGetRecordCount(Browser* browser) {
        return 0;
    }

    internal static unsafe void BrowserRefresh(Browser* browser) {
    }

    internal static unsafe void BrowserReset(Browser* browser) {
    }

    internal static unsafe void FileBrowserDraw(FileBrowser* browser, HDC__* hDC) {
    }

    internal static unsafe sbyte* DataBrowserFormatRecord(DataBrowser* browser, int recNo, sbyte* s, int* lineLen) {
        return s;
    }

    internal static float floor(float _X) {
        // Widens the argument to double, calls the double overload, and narrows the result back to
        // float.
        return (float)floor((double)_X);
    }

    internal static unsafe long time(long* _Time) {
        // Returns the current time as a 64-bit count of seconds, and also stores it through _Time
        // when that pointer is non-null.
        return _time64(_Time);
    }

    internal static unsafe void MyMDIChildWindowDestroy(MyMDIChildWindow* window) {
    }

    internal static unsafe void delete(void* memory, void* place) {
    }

    internal static unsafe void ContainerBaseAuxDestroy(std._Container_base_aux* container) {
    }

    /// <summary>
    /// The first int of an iterator holds the tag of the container it belongs to, and zero means no
    /// container.
    /// </summary>
    internal static unsafe std._Iterator_base_aux* IteratorBaseAuxInit(std._Iterator_base_aux* iterator) {
        *(int*)iterator = 0;
        return iterator;
    }

    /// <summary>
    /// Copies the container's first int into the iterator. Two iterators compare as belonging to
    /// the same container only when these tags match.
    /// </summary>
    internal static unsafe void IteratorBaseAuxAdopt(std._Iterator_base_aux* iterator, std._Container_base_aux* _Pcont) {
        *(int*)iterator = *(int*)_Pcont;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorBaseAuxSameContainer(std._Iterator_base_aux* iterator, std._Iterator_base_aux* _Other) {
        return *(int*)iterator == *(int*)_Other;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorBaseAuxHasContainer(std._Iterator_base_aux* iterator) {
        return *(int*)iterator != 0;
    }

    /// <summary>
    /// Stores the height at offset 668 as given, with no range check.
    /// </summary>
    internal static unsafe void BulletinTextPanelSetHeight(BulletinTextPanel* panel, float height) {
        *(float*)((byte*)panel + 668) = height;
    }

    /// <summary>
    /// Builds an end iterator. For this list, end is the head node stored at offset 20, not a
    /// position past the last element.
    /// </summary>
    internal static unsafe std.ct.cv* RealTimeWindowListEnd(std.ct* list, std.ct.cv* result) {
        std.dn._Node* head = *(std.dn._Node**)((byte*)list + 20);
        fal((std.dx*)result);
        *(std.dn._Node**)((byte*)result + 4) = head;
        if (list == null) {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)list;
        return result;
    }

    /// <summary>
    /// Elements are 4 bytes, and first and last sit at offsets 12 and 16. The byte distance shifted
    /// right by two gives the count, so a 12-byte span means 3 elements.
    /// </summary>
    internal static unsafe uint SummaryLabelVectorSize(std.db* vector) {
        return (uint)(*(int*)((byte*)vector + 16) - *(int*)((byte*)vector + 12) >> 2);
    }

    internal static unsafe SummaryLabel** SummaryLabelVectorAt(std.db* vector, uint _Pos) {
        // An out-of-range position reports through _invalid_parameter_noinfo before the element
        // pointer is formed.
        if (_Pos >= SummaryLabelVectorSize(vector)) {
            _invalid_parameter_noinfo();
        }
        return *(SummaryLabel***)((byte*)vector + 12) + _Pos;
    }

    /// <summary>
    /// Drops the last element by moving the last pointer back 4 bytes. The storage stays allocated,
    /// and an empty vector is left unchanged.
    /// </summary>
    internal static unsafe void SummaryLabelVectorPopBack(std.db* vector) {
        if (SummaryLabelVectorSize(vector) != 0) {
            *(int*)((byte*)vector + 16) -= 4;
        }
    }

    internal static unsafe uint IntVectorSize(std.dc* vector) {
        return (uint)(*(int*)((byte*)vector + 16) - *(int*)((byte*)vector + 12) >> 2);
    }

    internal static unsafe int* IntVectorAt(std.dc* vector, uint _Pos) {
        if (_Pos >= IntVectorSize(vector)) {
            _invalid_parameter_noinfo();
        }
        return *(int**)((byte*)vector + 12) + _Pos;
    }

    internal static unsafe uint BulletinPanelVectorSize(std.dd* vector) {
        return (uint)(*(int*)((byte*)vector + 16) - *(int*)((byte*)vector + 12) >> 2);
    }

    internal static unsafe AbstractBulletinPanel** BulletinPanelVectorAt(std.dd* vector, uint _Pos) {
        if (_Pos >= BulletinPanelVectorSize(vector)) {
            _invalid_parameter_noinfo();
        }
        return *(AbstractBulletinPanel***)((byte*)vector + 12) + _Pos;
    }

    internal static unsafe void BulletinPanelVectorPopBack(std.dd* vector) {
        if (BulletinPanelVectorSize(vector) != 0) {
            *(int*)((byte*)vector + 16) -= 4;
        }
    }

    internal static unsafe RealTimeWindow** RealTimeWindowListIteratorDeref(std.ct.cv* iterator) {
        return czj((std.ct.cu*)iterator);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool RealTimeWindowListIteratorNotEqual(std.ct.cu* iterator, std.ct.cu* _Right) {
        return !RealTimeWindowListIteratorEqual(iterator, _Right);
    }

    internal static unsafe void ListNodeAllocatorDeallocate(std.dq* allocator, std.dn._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Builds an iterator at the last pointer, tagged with the vector's first int. The range check
    /// requires first ≤ position ≤ last.
    /// </summary>
    internal static unsafe std.dr* SummaryLabelVectorEnd(std.db* vector, std.dr* result) {
        SummaryLabel** last = *(SummaryLabel***)((byte*)vector + 16);
        fam((std.dy*)result);
        if (vector == null || *(SummaryLabel***)((byte*)vector + 12) > last || last > *(SummaryLabel***)((byte*)vector + 16)) {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)vector;
        *(SummaryLabel***)((byte*)result + 4) = last;
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SummaryLabelVectorBuy(std.db* vector, uint _Capacity) {
        byte* fields = (byte*)vector;
        *(int*)(fields + 12) = 0;
        *(int*)(fields + 16) = 0;
        *(int*)(fields + 20) = 0;
        if (_Capacity == 0u) {
            return false;
        }
        // Counts above 1073741823 go to czr instead of being allocated.
        if (_Capacity > 1073741823u) {
            czr();
        } else {
            // The new storage starts empty, with last equal to first, and end-of-storage at first
            // plus the capacity.
            SummaryLabel** first = dak(_Capacity, 0);
            *(SummaryLabel***)(fields + 12) = first;
            *(SummaryLabel***)(fields + 16) = first;
            *(SummaryLabel***)(fields + 20) = first + _Capacity;
        }
        return true;
    }

    /// <summary>
    /// Frees the storage if there is any and nulls all three pointers, so a second call frees
    /// nothing.
    /// </summary>
    internal static unsafe void SummaryLabelVectorTidy(std.db* vector) {
        byte* fields = (byte*)vector;
        if (*(int*)(fields + 12) != 0) {
            delete(*(void**)(fields + 12));
        }
        *(int*)(fields + 12) = 0;
        *(int*)(fields + 16) = 0;
        *(int*)(fields + 20) = 0;
    }

    /// <summary>
    /// Follows the same pattern as SummaryLabelVectorEnd, here for the int vector: the tag is
    /// copied from the vector and the position is stored at offset 4 of the result.
    /// </summary>
    internal static unsafe std.dt* IntVectorEnd(std.dc* vector, std.dt* result) {
        int* last = *(int**)((byte*)vector + 16);
        fan((std.dz*)result);
        if (vector == null || *(int**)((byte*)vector + 12) > last || last > *(int**)((byte*)vector + 16)) {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)vector;
        *(int**)((byte*)result + 4) = last;
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IntVectorBuy(std.dc* vector, uint _Capacity) {
        byte* fields = (byte*)vector;
        *(int*)(fields + 12) = 0;
        *(int*)(fields + 16) = 0;
        *(int*)(fields + 20) = 0;
        if (_Capacity == 0u) {
            return false;
        }
        if (_Capacity > 1073741823u) {
            czv();
        } else {
            int* first = dam(_Capacity, 0);
            *(int**)(fields + 12) = first;
            *(int**)(fields + 16) = first;
            *(int**)(fields + 20) = first + _Capacity;
        }
        return true;
    }

    internal static unsafe void IntVectorTidy(std.dc* vector) {
        byte* fields = (byte*)vector;
        if (*(int*)(fields + 12) != 0) {
            delete(*(void**)(fields + 12));
        }
        *(int*)(fields + 12) = 0;
        *(int*)(fields + 16) = 0;
        *(int*)(fields + 20) = 0;
    }

    /// <summary>
    /// Follows the same pattern as SummaryLabelVectorEnd, here for the bulletin panel pointer
    /// vector.
    /// </summary>
    internal static unsafe std.dv* BulletinPanelVectorEnd(std.dd* vector, std.dv* result) {
        AbstractBulletinPanel** last = *(AbstractBulletinPanel***)((byte*)vector + 16);
        fao((std.ea*)result);
        if (vector == null || *(AbstractBulletinPanel***)((byte*)vector + 12) > last || last > *(AbstractBulletinPanel***)((byte*)vector + 16)) {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)vector;
        *(AbstractBulletinPanel***)((byte*)result + 4) = last;
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool BulletinPanelVectorBuy(std.dd* vector, uint _Capacity) {
        byte* fields = (byte*)vector;
        *(int*)(fields + 12) = 0;
        *(int*)(fields + 16) = 0;
        *(int*)(fields + 20) = 0;
        if (_Capacity == 0u) {
            return false;
        }
        if (_Capacity > 1073741823u) {
            czz();
        } else {
            AbstractBulletinPanel** first = dao(_Capacity, 0);
            *(AbstractBulletinPanel***)(fields + 12) = first;
            *(AbstractBulletinPanel***)(fields + 16) = first;
            *(AbstractBulletinPanel***)(fields + 20) = first + _Capacity;
        }
        return true;
    }

    internal static unsafe void BulletinPanelVectorTidy(std.dd* vector) {
        byte* fields = (byte*)vector;
        if (*(int*)(fields + 12) != 0) {
            delete(*(void**)(fields + 12));
        }
        *(int*)(fields + 12) = 0;
        *(int*)(fields + 16) = 0;
        *(int*)(fields + 20) = 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool RealTimeWindowListIteratorEqual(std.ct.cu* iterator, std.ct.cu* _Right) {
        // Both iterators must carry the same nonzero container tag. Only then are the node
        // pointers at offset 4 compared.
        if (*(int*)iterator == 0 || *(int*)iterator != *(int*)_Right) {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)iterator + 4) == *(int*)((byte*)_Right + 4);
    }

    internal static unsafe std.dn._Node* ListNodeAllocatorAllocate(std.dq* allocator, uint _Count) {
        // Forwards the node count to dai with a second argument of zero.
        return dai(_Count, 0);
    }

    /// <summary>
    /// Builds an iterator at the first element, with the same tag copying and range check as the
    /// matching End.
    /// </summary>
    internal static unsafe std.dr* SummaryLabelVectorBegin(std.db* vector, std.dr* result) {
        SummaryLabel** first = *(SummaryLabel***)((byte*)vector + 12);
        fam((std.dy*)result);
        if (vector == null || *(SummaryLabel***)((byte*)vector + 12) > first || first > *(SummaryLabel***)((byte*)vector + 16)) {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)vector;
        *(SummaryLabel***)((byte*)result + 4) = first;
        return result;
    }

    /// <summary>
    /// The count is ignored, and the whole block is released through delete.
    /// </summary>
    internal static unsafe void SummaryLabelAllocatorDeallocate(std.dg* allocator, SummaryLabel** _Ptr, uint count) {
        delete((void*)_Ptr);
    }

    internal static unsafe std.dt* IntVectorBegin(std.dc* vector, std.dt* result) {
        int* first = *(int**)((byte*)vector + 12);
        fan((std.dz*)result);
        if (vector == null || *(int**)((byte*)vector + 12) > first || first > *(int**)((byte*)vector + 16)) {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)vector;
        *(int**)((byte*)result + 4) = first;
        return result;
    }

    internal static unsafe void IntAllocatorDeallocate(std.di* allocator, int* _Ptr, uint count) {
        delete((void*)_Ptr);
    }

    internal static unsafe std.dv* BulletinPanelVectorBegin(std.dd* vector, std.dv* result) {
        AbstractBulletinPanel** first = *(AbstractBulletinPanel***)((byte*)vector + 12);
        fao((std.ea*)result);
        if (vector == null || *(AbstractBulletinPanel***)((byte*)vector + 12) > first || first > *(AbstractBulletinPanel***)((byte*)vector + 16)) {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)vector;
        *(AbstractBulletinPanel***)((byte*)result + 4) = first;
        return result;
    }

    internal static unsafe void BulletinPanelAllocatorDeallocate(std.dk* allocator, AbstractBulletinPanel** _Ptr, uint count) {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Both iterators must carry the same nonzero container tag. The byte distance between their
    /// positions is shifted right by two to give an element count, so positions 20 bytes apart give
    /// 5.
    /// </summary>
    internal static unsafe int IteratorDifference(std.cw* iterator, std.cw* _Right) {
        if (*(int*)iterator == 0 || *(int*)iterator != *(int*)_Right) {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4) >> 2;
    }

    internal static unsafe int IteratorDifference(std.cz* iterator, std.cz* _Right) {
        if (*(int*)iterator == 0 || *(int*)iterator != *(int*)_Right) {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4) >> 2;
    }

    internal static unsafe int IteratorDifference(std.da* iterator, std.da* _Right) {
        if (*(int*)iterator == 0 || *(int*)iterator != *(int*)_Right) {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4) >> 2;
    }

    /// <summary>
    /// Uses the same 12/16/20 pointer layout as the other vectors here, so the byte span shifted
    /// right by two gives the number of bar pointers.
    /// </summary>
    internal static unsafe uint BarVectorSize(std.eo* vector) {
        return (uint)(*(int*)((byte*)vector + 16) - *(int*)((byte*)vector + 12) >> 2);
    }

    internal static unsafe AbstractBar** BarVectorAt(std.eo* vector, uint _Pos) {
        if (_Pos >= BarVectorSize(vector)) {
            _invalid_parameter_noinfo();
        }
        return *(AbstractBar***)((byte*)vector + 12) + _Pos;
    }

    internal static unsafe void BarVectorPopBack(std.eo* vector) {
        if (BarVectorSize(vector) != 0) {
            *(int*)((byte*)vector + 16) -= 4;
        }
    }

    internal static unsafe std.er* BarVectorEnd(std.eo* vector, std.er* result) {
        AbstractBar** last = *(AbstractBar***)((byte*)vector + 16);
        far((std.et*)result);
        if (vector == null || *(AbstractBar***)((byte*)vector + 12) > last || last > *(AbstractBar***)((byte*)vector + 16)) {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)vector;
        *(AbstractBar***)((byte*)result + 4) = last;
        return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool BarVectorBuy(std.eo* vector, uint _Capacity) {
        byte* fields = (byte*)vector;
        *(int*)(fields + 12) = 0;
        *(int*)(fields + 16) = 0;
        *(int*)(fields + 20) = 0;
        if (_Capacity == 0u) {
            return false;
        }
        if (_Capacity > 1073741823u) {
            dbn();
        } else {
            AbstractBar** first = dbs(_Capacity, 0);
            *(AbstractBar***)(fields + 12) = first;
            *(AbstractBar***)(fields + 16) = first;
            *(AbstractBar***)(fields + 20) = first + _Capacity;
        }
        return true;
    }

    /// <summary>
    /// Frees the bar pointer array, not the bars it points to, and resets all three pointers to
    /// zero.
    /// </summary>
    internal static unsafe void BarVectorTidy(std.eo* vector) {
        byte* fields = (byte*)vector;
        if (*(int*)(fields + 12) != 0) {
            delete(*(void**)(fields + 12));
        }
        *(int*)(fields + 12) = 0;
        *(int*)(fields + 16) = 0;
        *(int*)(fields + 20) = 0;
    }

    /// <summary>
    /// The bar vector's begin iterator uses the same tag and range check as BarVectorEnd.
    /// </summary>
    internal static unsafe std.er* BarVectorBegin(std.eo* vector, std.er* result) {
        AbstractBar** first = *(AbstractBar***)((byte*)vector + 12);
        far((std.et*)result);
        if (vector == null || *(AbstractBar***)((byte*)vector + 12) > first || first > *(AbstractBar***)((byte*)vector + 16)) {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)vector;
        *(AbstractBar***)((byte*)result + 4) = first;
        return result;
    }

    internal static unsafe void BarAllocatorDeallocate(std.ep* allocator, AbstractBar** _Ptr, uint count) {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Like the other overloads, this gives the signed distance in 4-byte elements between two
    /// positions in the same container.
    /// </summary>
    internal static unsafe int IteratorDifference(std.en* iterator, std.en* _Right) {
        if (*(int*)iterator == 0 || *(int*)iterator != *(int*)_Right) {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4) >> 2;
    }

    internal static unsafe sbyte* strchr(sbyte* _Str, int _Ch) {
        return fei(_Str, _Ch);
    }

    /// <summary>
    /// Forwards to the ANSI DeleteFileA, which returns nonzero on success and zero on failure.
    /// </summary>
    internal static unsafe int DeleteFile(sbyte* lpFileName) {
        return DeleteFileA(lpFileName);
    }

    /// <summary>
    /// When bFailIfExists is nonzero, CopyFileA fails rather than overwrite an existing target.
    /// </summary>
    internal static unsafe int CopyFile(sbyte* lpExistingFileName, sbyte* lpNewFileName, int bFailIfExists) {
        return CopyFileA(lpExistingFileName, lpNewFileName, bFailIfExists);
    }

    /// <summary>
    /// Frees the list by treating it as a Longs and handing it to DeleteLongs.
    /// </summary>
    internal static unsafe void DateListDestroy(DateList* list) {
        DeleteLongs((Longs*)list);
    }
}
