/*
 * Static pointer-based helpers that share no state of their own. They size and draw real-time bar
 * graphs with GDI, set up text bars, and build, parse and free IPv4 address-info records. They
 * also supply iterator and buffer helpers for linked, tree and array containers, a bounded record
 * stack and a string list, and set up daily summary records with packed 12-bit time slots. The
 * Init functions must run before the setters and accessors that read the same records. Only ehn
 * reads wider program state, the windUnits setting.
 */
using System.Collections;
using System.Media;
using System.Windows.Forms;
using Microsoft.Win32;

	internal unsafe partial class Module1
	{
		/// <summary>
		/// Tightens the bar's axes to the values of its icons. Icons are skipped if their two
		/// values match or their value is a sentinel; the wind pass skips only -32768. hold_max
		/// becomes the smallest of each counted icon's set max and value, and hold_min the largest
		/// of its set min and value. Example: icons (val1 50, max 60) and (val1 40, max 70) with
		/// unset mins give hold_max 40 and hold_min 50. With axes 0..100 the result is newMax 40
		/// and newMin 50.
		/// </summary>
		internal static void RescaleRealTimeBar(RealTimeBar* rtb)
		{
			int i;
			// maxes and mins act as flags, set to 1 when an axis limit moves. The hold values
			// start at the opposite sentinels so any real limit replaces them.
			float maxes = 0.0f, mins = 0.0f, hold_max = 32767.0f, hold_min = -32768.0f;
			// Copying the current axes first means ApplyRescale sees the old limit for any side
			// this pass does not tighten.
			rtb->newMax = rtb->maxAxis;
			rtb->newMin = rtb->minAxis;
			rtb->newMax2 = rtb->maxAxis2;
			rtb->newMin2 = rtb->minAxis2;
			for (i = 0; i < rtb->numIcons; i++)
			{
				if (rtb->icons[i].val1 == rtb->icons[i].val2)
					continue;
				if (rtb->icons[i].val1 == -32768f || rtb->icons[i].val1 == 32767f)
					continue;
				if (rtb->icons[i].isWind == 1)
					continue;
				hold_max = (rtb->icons[i].max > -32768f)
					? (hold_max > rtb->icons[i].max ? rtb->icons[i].max : hold_max)
					: hold_max;
				hold_max = (rtb->icons[i].val1 > hold_max) ? hold_max : rtb->icons[i].val1;
				hold_min = (rtb->icons[i].min < 32767f)
					? (hold_min > rtb->icons[i].min ? hold_min : rtb->icons[i].min)
					: hold_min;
				hold_min = (rtb->icons[i].val1 > hold_min) ? rtb->icons[i].val1 : hold_min;
			}
			if (rtb->maxAxis > hold_max)
			{
				rtb->newMax = hold_max;
				maxes = 1.0f;
			}
			if (rtb->minAxis < hold_min)
			{
				rtb->newMin = hold_min;
				mins = 1.0f;
			}
			// The second pass repeats the search for wind icons only and writes the secondary
			// axis. It shares the same flags, so a change on either axis triggers the rescale.
			if (rtb->hasWind != 0)
			{
				hold_max = 32767.0f;
				hold_min = -32768.0f;
				for (i = 0; i < rtb->numIcons; i++)
				{
					if (rtb->icons[i].val1 == rtb->icons[i].val2)
						continue;
					if (rtb->icons[i].val1 == -32768f)
						continue;
					if (rtb->icons[i].isWind == 0)
						continue;
					hold_max = (rtb->icons[i].max > -32768f)
						? (hold_max > rtb->icons[i].max ? rtb->icons[i].max : hold_max)
						: hold_max;
					hold_max = (rtb->icons[i].val1 > hold_max) ? hold_max : rtb->icons[i].val1;
					hold_min = (rtb->icons[i].min < 32767f)
						? (hold_min > rtb->icons[i].min ? hold_min : rtb->icons[i].min)
						: hold_min;
					hold_min = (rtb->icons[i].val1 > hold_min) ? rtb->icons[i].val1 : hold_min;
				}
				if (rtb->maxAxis2 > hold_max)
				{
					rtb->newMax2 = hold_max;
					maxes = 1.0f;
				}
				if (rtb->minAxis2 < hold_min)
				{
					rtb->newMin2 = hold_min;
					mins = 1.0f;
				}
			}
			// ApplyRescale runs only when at least one limit changed.
			if (mins == 1.0f || maxes == 1.0f)
				ApplyRescale(rtb);
		}

		/// <summary>
		/// Draws horizontal ticks at the current icon's recorded min and max across its bar slot.
		/// The ticks use the bar color and the axis tick width.
		/// </summary>
		internal static void DrawHighLowTicks(RealTimeBar* rtb, VerticalAxis* va)
		{
			int xtick, ytick;

			// Pen style 0 gives a solid line. The old pen is kept so it can be put back before
			// this pen is deleted, because GDI must not delete a pen still selected into the
			// device context.
			HPEN__* tmp_pen = CreatePen(0, va->tick_size, (uint)rtb->rtb_colors[rtb->index]);
			HPEN__* hOldPen = (HPEN__*)SelectObject(rtb->hdcMain, tmp_pen);

			// Slot start is top_edge + extra_space + index*(extra_space + width). Example: 10 + 5
			// + 2*(5 + 20) = 65, so the tick runs from 65 to 85.
			xtick = rtb->top_edge + rtb->extra_space +
				(rtb->index * rtb->extra_space) + (rtb->index * rtb->width_of_thing);

			// A min of 32767 and a max of -32768 mark unset limits, so no tick is drawn for them.
			if (rtb->icons[rtb->index].min != 32767f)
			{
				// Maps the value linearly up from min_tick_value_to_plot. Example: axis 0..100,
				// vert_height 101, base 200, value 25 gives 200 - 0.25*100 = 175.
				ytick = (int)((float)va->min_tick_value_to_plot -
					((rtb->icons[rtb->index].min - va->minAxis) / (va->maxAxis - va->minAxis) * (va->vert_height - 1)));
				MoveToEx(rtb->hdcMain, xtick, ytick, null);
				LineTo(rtb->hdcMain, xtick + rtb->width_of_thing, ytick);
			}
			if (rtb->icons[rtb->index].max != -32768f)
			{
				ytick = (int)((float)va->min_tick_value_to_plot -
					((rtb->icons[rtb->index].max - va->minAxis) / (va->maxAxis - va->minAxis) * (va->vert_height - 1)));
				MoveToEx(rtb->hdcMain, xtick, ytick, null);
				LineTo(rtb->hdcMain, xtick + rtb->width_of_thing, ytick);
			}

			SelectObject(rtb->hdcMain, hOldPen);
			if (tmp_pen != null)
				DeleteObject(tmp_pen);
		}

		/// <summary>
		/// Writes the current icon's label in its text color, horizontally at the middle of its
		/// slot.
		/// </summary>
		internal static void DrawIconText(RealTimeBar* rtb)
		{
			SetTextColor(rtb->hdcMain, (uint)rtb->text_colors[rtb->index]);
			SetTextAlign(rtb->hdcMain, 0x1e);

			int x = rtb->top_edge + rtb->extra_space +
				(rtb->index * rtb->extra_space) + (rtb->index * rtb->width_of_thing) + rtb->width_of_thing / 2;
			// The baseline sits the text height plus 8 pixels above bottom_edge_text.
			int y = rtb->bottom_edge_text - rtb->TextHeight - 8;
			TextOutA(rtb->hdcMain, x, y, rtb->icons[rtb->index].iconText, (int)strlen(rtb->icons[rtb->index].iconText));
		}

		/// <summary>
		/// Empties both strings and applies the default style, then returns the same pointer so the
		/// call can be chained.
		/// </summary>
		internal static TextBar* InitTextBar(TextBar* tb)
		{
			tb->msg[0] = 0;
			tb->dateStr[0] = 0;
			SetTextBarStyle(tb);
			return tb;
		}

		internal static void SetTextBarStyle(TextBar* tb)
		{
			tb->clrLo = 16777215;	// RGB(255,255,255)
			tb->clrMsg = 4210752;	// RGB(64,64,64)
			tb->Style = 0;
			tb->SizeAdj = 1;
			tb->DateSty = 1;
		}

		/// <summary>
		/// Unlike SetTextBarStyle, this makes the message color white as well and zeroes the size
		/// and date settings.
		/// </summary>
		internal static void edd(TextBar* tb)
		{
			tb->clrLo = 16777215;	// RGB(255,255,255)
			tb->clrMsg = 16777215;	// RGB(255,255,255)
			tb->Style = 0;
			tb->SizeAdj = 0;
			tb->DateSty = 0;
		}

		/// <summary>
		/// Copies at most 159 characters. The explicit terminator is needed because strncpy leaves
		/// none when the source fills the limit. msg must hold at least 160 bytes.
		/// </summary>
		internal static void SetTextBarMessage(TextBar* tb, sbyte* txt)
		{
			strncpy(tb->msg, txt, 160 - 1);
			tb->msg[160 - 1] = 0;
		}

		/// <summary>
		/// Returns a zero-filled heap copy sized strlen+1, or null if the input is null or
		/// allocation fails. The caller releases the copy with free.
		/// </summary>
		internal static sbyte* WspiapiStrdup(sbyte* pszString)
		{
			sbyte* pszSave;
			sbyte* result;
			if (pszString == null)
				result = null;
			else
			{
				uint n = strlen(pszString) + 1;
				pszSave = (sbyte*)calloc(1, n);
				if (pszSave == null)
					result = null;
				else
				{
					strcpy_s(pszSave, n, pszString);
					result = pszSave;
				}
			}
			return result;
		}

		internal static int WspiapiParseV4Address(sbyte* pszAddress, uint* pdwAddress)
		{
			int result;
			uint dwIp = 0U;
			sbyte* p = null;
			int digitCount = 0;
			for (p = pszAddress; *p != '\0'; p = p + 1)
			{
				if (*p == '.')
					digitCount++;
			}
			if (digitCount != 3)
				result = 0;
			else
			{
				dwIp = inet_addr(pszAddress);
				if (dwIp == 4294967295U)
					result = 0;
				else
				{
					*(int*)pdwAddress = (int)dwIp;
					result = 1;
				}
			}
			return result;
		}

		/// <summary>
		/// Builds one zeroed IPv4 addrinfo node and its sockaddr_in. Family 2 is AF_INET. The port
		/// is stored unchanged, so the caller supplies it in network byte order. ai_next stays null
		/// from calloc. If the second allocation fails, the first is freed so null is returned with
		/// nothing left allocated. Release the result with WspiapiLegacyFreeAddrInfo.
		/// </summary>
		internal static addrinfo* WspiapiNewAddrInfo(int iSocketType, int iProtocol, ushort wPort, uint dwAddress)
		{
			addrinfo* ptNew = (addrinfo*)calloc(1, 32);
			addrinfo* result;
			if (ptNew == null)
				result = null;
			else
			{
				sockaddr_in* pSin = (sockaddr_in*)calloc(1, 16);
				if (pSin == null)
				{
					free(ptNew);
					result = null;
				}
				else
				{
					pSin->sin_family = 2;
					pSin->sin_port = wPort;
					pSin->sin_addr = (int)dwAddress;
					ptNew->ai_family = 2;
					ptNew->ai_socktype = iSocketType;
					ptNew->ai_protocol = iProtocol;
					ptNew->ai_addrlen = 16;
					ptNew->ai_addr = pSin;
					result = ptNew;
				}
			}
			return result;
		}

		/// <summary>
		/// Walks the ai_next chain, freeing each node's name, address and the node itself. The next
		/// pointer is read before its node is freed. A null head does nothing.
		/// </summary>
		internal static void WspiapiLegacyFreeAddrInfo(addrinfo* ptHead)
		{
			addrinfo* ptNext = ptHead;
			while (ptNext != null)
			{
				if (ptNext->ai_canonname != null)
					free(ptNext->ai_canonname);
				if (ptNext->ai_addr != null)
					free(ptNext->ai_addr);
				ptHead = ptNext->ai_next;
				free(ptNext);
				ptNext = ptHead;
			}
		}

		/// <summary>
		/// Every int-returning CommProtocol function from here to edv ignores its arguments and
		/// returns -1. The void ones have no effect.
		/// </summary>
		internal static int edi(CommProtocol* pCP) { return -1; }

		internal static int edj(CommProtocol* pCP)
		{
			return -1;
		}

		internal static int edk(CommProtocol* pCP)
		{
			return -1;
		}

		internal static void edl(CommProtocol* pCP)
		{
		}

		internal static int edm(CommProtocol* pCP)
		{
			return -1;
		}

		internal static void edn(CommProtocol* pCP)
		{
		}

		internal static void edo(CommProtocol* pCP)
		{
		}

		internal static void edp(CommProtocol* pCP, int howMany)
		{
		}

		internal static int edq(CommProtocol* pCP)
		{
			return -1;
		}

		internal static int edr(CommProtocol* pCP)
		{
			return -1;
		}

		internal static int eds(CommProtocol* pCP, byte ack)
		{
			return -1;
		}

		internal static int edt(CommProtocol* pCP, sbyte* msg)
		{
			return -1;
		}

		internal static void edu(CommProtocol* pCP, HWND__* pWindow, int why)
		{
		}

		internal static int edv(CommProtocol* pCP, sbyte* dataBuffer, uint numOfBytesToRead)
		{
			return -1;
		}

		/// <summary>
		/// Parses decimal text with an optional leading '-'. Each character is taken as its code
		/// minus '0' without validation. An empty string throws on the index. Overflow wraps modulo
		/// 2^32 under default unchecked arithmetic.
		/// </summary>
		internal static uint strToInt(ref string numberInStrFormat)
		{
			uint value = 0U;
			int i = 0;
			int neg = 0;
			if (numberInStrFormat[0] == '-')
			{
				neg = 1;
				i = 1;
			}
			for (; i < numberInStrFormat.Length; i++)
			{
				value *= 10U;
				value += numberInStrFormat[i] - 48U;
			}
			// In unchecked uint arithmetic, multiplying by uint.MaxValue negates the value.
			// Example: "-12" gives 12*4294967295 mod 2^32 = 4294967284, which is -12 as two's
			// complement.
			if (neg != 0)
				value *= uint.MaxValue;
			return value;
		}

		/// <summary>
		/// Fills an iterator at the list head. Word 0 is copied from the list's first word, which
		/// is the owner tag that eep compares, and word 4 holds the node.
		/// </summary>
		internal static std.le.iterator* eec(std.le* _Mylist, std.le.iterator* ___retval)
		{
			std.lk._Node* _Tmp = _Mylist->_Mylist._Myhead;
			fcm((std.lp*)___retval);
			*(int*)((int)___retval + 4) = (int)_Tmp;
			if (_Mylist == null)
				_invalid_parameter_noinfo();
			*(int*)___retval = *(int*)_Mylist;
			return ___retval;
		}

		internal static uint eed(std.le* _Mylist)
		{
			return _Mylist->_Mylist._Hmax;
		}

		/// <summary>
		/// Packs the two pointed-to words into the pair's first and second 4-byte slots.
		/// </summary>
		internal static std.li* eef(std.li* ___retval, sbyte** _Val1, sbyte** _Val2)
		{
			*(int*)___retval = *(int*)_Val1;
			*(int*)((int)___retval + 4) = *(int*)_Val2;
			return ___retval;
		}

		/// <summary>
		/// An iterator whose node word is zero.
		/// </summary>
		internal static std.le.iterator* eeg(std.le.iterator* ___dst)
		{
			fcm((std.lp*)___dst);
			*(int*)((int)___dst + 4) = 0;
			return ___dst;
		}

		internal static std.lh* eeh(std.le.iterator* _Where)
		{
			return eev((std.le.const_iterator*)_Where);
		}

		internal static bool eej(std.le.const_iterator* _Left, std.le.const_iterator* _Right)
		{
			return !eep(_Left, _Right);
		}

		/// <summary>
		/// Deletes a tree: it recurses into each right subtree, deletes the node and continues down
		/// the left child in the loop. It stops at the nil node, which is never deleted.
		/// </summary>
		internal static void eem(std.le* _Mylist, std.lk._Node* _Rootnode)
		{
			std.lk._Node* _Next;
			while (_Rootnode->_Isnil == (sbyte)0)
			{
				eem(_Mylist, _Rootnode->_Right);
				_Next = _Rootnode->_Left;
				delete((void*)_Rootnode);
				_Rootnode = _Next;
			}
		}

		/// <summary>
		/// Iterator equality. It reports an invalid parameter if the left iterator has no owner or
		/// the owners differ, then compares the node words.
		/// </summary>
		internal static bool eep(std.le.const_iterator* _Left, std.le.const_iterator* _Right)
		{
			if (*(int*)_Left == 0 || *(int*)_Left != *(int*)_Right)
				_invalid_parameter_noinfo();
			return *(int*)((int)_Left + 4) == *(int*)((int)_Right + 4);
		}

		internal static void eet(std.lq* _Al, std.lk._Node* _Ptr, uint __unnamed001)
		{
			delete((void*)_Ptr);
		}

		internal static std.le.const_iterator* eeu(std.le.const_iterator* ___retval,
			std.lk._Node* _Pnode, std.le* _Plist)
		{
			fcm((std.lp*)___retval);
			*(int*)((int)___retval + 4) = (int)_Pnode;
			if (_Plist == null)
				_invalid_parameter_noinfo();
			*(int*)___retval = *(int*)_Plist;
			return ___retval;
		}

		internal static std.lh* efc(std.lh* ___retval, std.li* _Right)
		{
			*(int*)___retval = *(int*)_Right;
			*(int*)((int)___retval + 4) = *(int*)((int)_Right + 4);
			return ___retval;
		}

		internal static DeviceFinder* InitDeviceFinder(DeviceFinder* pDF)
		{
			pDF->command = -1;
			pDF->dwFlags = 1024;
			return pDF;
		}

		/// <summary>
		/// Begin iterator over the pointer array. The range check reports an invalid parameter if
		/// the pointer lies outside first..last.
		/// </summary>
		internal static std.mc* efh(std.mb* _Mayiter, std.mc* ___retval)
		{
			sbyte** _Ptr = _Mayiter->_Myfirst;
			fco((std.mg*)___retval);
			if (_Mayiter == null || _Mayiter->_Myfirst > _Ptr || _Ptr > _Mayiter->_Mylast)
				_invalid_parameter_noinfo();
			*(int*)___retval = *(int*)_Mayiter;
			*(int*)((int)___retval + 4) = (int)_Ptr;
			return ___retval;
		}

		/// <summary>
		/// Same as efh but positioned at _Mylast, the end.
		/// </summary>
		internal static std.mc* efi(std.mb* _Mayiter, std.mc* ___retval)
		{
			sbyte** _Ptr = _Mayiter->_Mylast;
			fco((std.mg*)___retval);
			if (_Mayiter == null || _Mayiter->_Myfirst > _Ptr || _Ptr > _Mayiter->_Mylast)
				_invalid_parameter_noinfo();
			*(int*)___retval = *(int*)_Mayiter;
			*(int*)((int)___retval + 4) = (int)_Ptr;
			return ___retval;
		}

		internal static std.mc* efl(std.mc* retval)
		{
			fco((std.mg*)retval);
			*(int*)((int)retval + 4) = 0;
			return retval;
		}

		internal static sbyte** efm(std.mc* _Iter)
		{
			return efu((std.ma*)_Iter);
		}

		internal static bool efo(std.ma* _Left, std.ma* _Right)
		{
			return !efv(_Left, _Right);
		}

		/// <summary>
		/// Resets the array to empty, then allocates room for _Capacity pointers. Zero capacity
		/// returns false with nothing allocated. Example: capacity 10 sets first = last = the new
		/// block and end = block + 10.
		/// </summary>
		internal static bool efr(std.mb* _Al, uint _Capacity)
		{
			_Al->_Myfirst = null;
			_Al->_Mylast = null;
			_Al->_Myend = null;
			if (_Capacity == 0U)
				return false;
			uint maxCount = 1073741823U;
			// maxArr always equals maxCount, 2^30 - 1, since 0 is less than it. Larger requests go
			// to efy instead of allocating.
			uint maxArr = 0U < maxCount ? maxCount : 1U;
			if (maxArr < _Capacity)
				efy();
			else
			{
				sbyte** newArr = egd(_Capacity, 0);
				_Al->_Myfirst = newArr;
				_Al->_Mylast = newArr;
				_Al->_Myend = newArr + _Capacity;
			}
			return true;
		}

		/// <summary>
		/// Frees the block and nulls all three pointers, so a repeat call frees nothing.
		/// </summary>
		internal static void efs(std.mb* _Al)
		{
			if (_Al->_Myfirst != null)
			{
				delete(_Al->_Myfirst);
			}
			_Al->_Myfirst = null;
			_Al->_Mylast = null;
			_Al->_Myend = null;
		}

		internal static bool efv(std.ma* _Left, std.ma* _Right)
		{
			if (*(int*)_Left == 0 || *(int*)_Left != *(int*)_Right)
				_invalid_parameter_noinfo();
			return *(int*)((int)_Left + 4) == *(int*)((int)_Right + 4);
		}

		internal static void efw(std.md* _Al, sbyte** _Ptr, uint __unnamed001)
		{
			delete((void*)_Ptr);
		}

		/// <summary>
		/// Element distance between two iterators of one owner. Example: node words 0x1010 and
		/// 0x1000 differ by 16 bytes, which &gt;&gt; 2 gives 4 pointers.
		/// </summary>
		internal static int ega(std.ma* _Left, std.ma* _Right)
		{
			if (*(int*)_Left == 0 || *(int*)_Left != *(int*)_Right)
				_invalid_parameter_noinfo();
			return (*(int*)((int)_Left + 4) - *(int*)((int)_Right + 4)) >> 2;
		}

		/// <summary>
		/// Only resets the count and record size. ptrs slots are written by PushStack before they
		/// are read.
		/// </summary>
		internal static Stack* InitStack(Stack* pStack, int recSize)
		{
			pStack->entryCount = 0;
			pStack->recordSize = recSize;
			return pStack;
		}

		/// <summary>
		/// Stores a private heap copy of recordSize bytes, so the caller may reuse pRec. Returns 0
		/// on success, or -1 on allocation failure or when 100 entries are already held, freeing
		/// the copy in that case.
		/// </summary>
		internal static int PushStack(Stack* pStack, void* pRec)
		{
			void* pStackRec = malloc((uint)pStack->recordSize);
			int result;
			if (pStackRec == null)
				result = -1;
			else
			{
				memcpy(pStackRec, pRec, (uint)pStack->recordSize);
				if (pStack->entryCount < 100)
				{
					pStack->ptrs[pStack->entryCount] = pStackRec;
					pStack->entryCount++;
					result = 0;
				}
				else
				{
					free(pStackRec);
					result = -1;
				}
			}
			return result;
		}

		/// <summary>
		/// Copies the newest record into pRec and frees its stored copy (last in, first out). On an
		/// empty stack pRec comes back untouched, so the return value alone does not show whether
		/// anything was popped.
		/// </summary>
		internal static void* PopStack(Stack* pStack, void* pRec)
		{
			void* result;
			if (pStack->entryCount == 0)
				result = pRec;
			else
			{
				pStack->entryCount--;
				void* ptr = pStack->ptrs[pStack->entryCount];
				memcpy(pRec, ptr, (uint)pStack->recordSize);
				free(ptr);
				pStack->ptrs[pStack->entryCount] = null;
				result = pRec;
			}
			return result;
		}

		/// <summary>
		/// Frees every held copy and sets the count to 0, leaving the stack ready for more pushes.
		/// </summary>
		internal static void ClearStack(Stack* pStack)
		{
			int j = 0;
			while (j < pStack->entryCount)
			{
				free(pStack->ptrs[j]);
				j++;
			}
			pStack->entryCount = 0;
		}

		internal static void DestroyStack(Stack* pStack)
		{
			ClearStack(pStack);
		}

		/// <summary>
		/// Thin wrapper over the ANSI Win32 MoveFileA, which returns nonzero on success.
		/// </summary>
		internal static int MoveFile(sbyte* lpExistingFileName, sbyte* lpNewFileName)
		{
			return MoveFileA(lpExistingFileName, lpNewFileName);
		}

		/// <summary>
		/// Allocates startSize 4-byte pointer slots, stores the growth step and starts with no
		/// lines.
		/// </summary>
		internal static Strings* InitStrings(Strings* pStrings, int startSize, int growInc)
		{
			pStrings->curSize = startSize;
			pStrings->incCnt = growInc;
			pStrings->ptrs = (sbyte**)malloc((uint)(startSize * 4));
			pStrings->numLines = 0;
			return pStrings;
		}

		/// <summary>
		/// Comparator for arrays of string pointers. Each argument points at an element, so it is
		/// dereferenced once before strcmp's byte order is applied.
		/// </summary>
		internal static int AlphaSort(void* key, void* elem)
		{
			return strcmp(*(sbyte**)key, *(sbyte**)elem);
		}

		internal static bool egw(DataRecordObject* pDailySummary)
		{
			return false;
		}

		/// <summary>
		/// Sets fields to the -32768 and 32767 sentinels. The loop fills 9 three-byte groups, 27
		/// bytes, each holding two 12-bit slots. With bytes 255, 255, 119, both slots of a group
		/// read 255 + (7 &lt;&lt; 8) = 2047 through GetSummaryTime.
		/// </summary>
		internal static void InitDailySummary1(DailySummary1Object* pDailySummary)
		{
			pDailySummary->recordSize = 2;
			pDailySummary->flags = 0;
			pDailySummary->spanMinutes = 0;
			pDailySummary->TmaxTod = -32768;
			pDailySummary->TminTod = -32768;
			pDailySummary->Tmax = 32767;
			pDailySummary->TminIn = 32767;
			pDailySummary->THImaxTod = -32768;
			pDailySummary->THImax = -32768;
			pDailySummary->THImaxWCTod = -32768;
			pDailySummary->THICMax = -32768;
			pDailySummary->THIminWC = 32767;
			pDailySummary->THICMin = 32767;
			pDailySummary->HIstchTod = -32768;
			pDailySummary->HIstch = -32768;
			pDailySummary->THstchTod = -32768;
			pDailySummary->THstch = -32768;
			pDailySummary->DewPMaxTod = 32767;
			pDailySummary->DewPMin = 32767;
			pDailySummary->HeatIndexMaxTod = -32768;
			pDailySummary->HeatIndexMax = -32768;
			pDailySummary->THSWMaxTod = 32767;
			pDailySummary->THSWMax = -32768;
			pDailySummary->DewPMaxTod2 = -32768;
			pDailySummary->DewPMax2 = -32768;
			pDailySummary->Tmin = -32768;
			pDailySummary->HeatIndexMax2 = -32768;
			pDailySummary->THSWMaxTod2 = unchecked((sbyte)255);
			pDailySummary->THSWMax2 = unchecked((sbyte)255);
			pDailySummary->WindSpdMaxTod = -32768;
			pDailySummary->RainRateMaxTod = -32768;
			pDailySummary->DewPMax = -32768;
			pDailySummary->THImaxWC = unchecked((sbyte)255);
			int j = 0;
			while (j < 27)
			{
				pDailySummary->times[j] = 255;
				pDailySummary->times[j + 1] = 255;
				pDailySummary->times[j + 2] = 119;
				j += 3;
			}
			pDailySummary->Reserved1 = -1;
		}

		internal static short GetSummarySpan(DailySummary1Object* pDailySummary)
		{
			return pDailySummary->spanMinutes;
		}

		/// <summary>
		/// Accepts 0..1440 inclusive. Example: 1441 stores -32768 and returns false.
		/// </summary>
		internal static bool SetSummarySpan(DailySummary1Object* pDailySummary, short spanValue)
		{
			if (spanValue < 0 || spanValue > 1440)
			{
				pDailySummary->spanMinutes = -32768;
				return false;
			}
			pDailySummary->spanMinutes = spanValue;
			return true;
		}

		/// <summary>
		/// Slot pair tSel/2 uses the 3 bytes at offset 3*(tSel/2). An even slot takes its low byte
		/// at offset+0 and its high nibble from the low 4 bits of offset+2. An odd slot takes
		/// offset+1 and the upper 4 bits. Example: tSel 5 reads times[7] + ((times[8] &amp; 0xF0)
		/// &lt;&lt; 4). Out-of-range selectors return -32768.
		/// </summary>
		internal static short GetSummaryTime(DailySummary1Object* pDailySummary, DailySummary1TimeValues tSel)
		{
			bool odd = ((int)tSel % 2) != 0;
			if ((int)tSel < 0 || (int)tSel > 17)   // 18 entries (0..17)
				return -32768;
			int offset = ((int)tSel / 2) * 3;
			int raw;
			if (odd)
				raw = pDailySummary->times[offset + 1] + ((pDailySummary->times[offset + 2] & 0xF0) << 4);
			else
				raw = pDailySummary->times[offset + 0] + ((pDailySummary->times[offset + 2] & 0x0F) << 8);
			return (short)raw;
		}

		/// <summary>
		/// Keeps only the low 12 bits and preserves the neighboring slot's nibble. Example: 1439 =
		/// 0x59F stores low byte 0x9F. The nibble 5 lands as 0x50 in the upper half for odd slots
		/// and as 5 in the lower half for even ones.
		/// </summary>
		internal static bool SetSummaryTime(DailySummary1Object* pDailySummary, DailySummary1TimeValues tSel, short timeVal)
		{
			bool odd = ((int)tSel % 2) != 0;
			if ((int)tSel < 0 || (int)tSel > 17)
				return false;
			byte low = (byte)(timeVal & 0xFF);
			int offset = ((int)tSel / 2) * 3;
			if (odd)
			{
				byte high = (byte)((timeVal & 0x0F00) >> 4);
				pDailySummary->times[offset + 1] = low;
				pDailySummary->times[offset + 2] =
					(byte)((pDailySummary->times[offset + 2] & 0x0F) | high);
			}
			else
			{
				byte high = (byte)((timeVal & 0x0F00) >> 8);
				pDailySummary->times[offset + 0] = low;
				pDailySummary->times[offset + 2] =
					(byte)((pDailySummary->times[offset + 2] & 0xF0) | high);
			}
			return true;
		}

		/// <summary>
		/// Reads Tmin in tenths, so 125 gives 12.5, and -32768 passes through as the unset value.
		/// For non-standard units it converts with WindSpeedToUnits and multiplies by 3.6 when
		/// windUnits is 3.
		/// </summary>
		internal static float ehn(DailySummary1Object* pDS, WeatherDataID __unnamed000, bool standardUnits)
		{
			if (pDS->Tmin == -32768)
				return -32768.0f;
			float val = (float)((double)pDS->Tmin / 10.0);
			if (!standardUnits)
			{
				val = WindSpeedToUnits(val);
				if (windUnits == 3)
					return (float)((double)val * 3.6);
			}
			return val;
		}

		/// <summary>
		/// The byte cast turns the -1 set by InitDailySummary1 into 255 before conversion.
		/// </summary>
		internal static float eht(DailySummary1Object* pDailySummary, WeatherDataID __unnamed000)
		{
			return ByteTenthsToFloat((byte)pDailySummary->THImaxWC);
		}

		internal static float ehv(DailySummary1Object* pDailySummary, WeatherDataID __unnamed000)
		{
			return ByteTenthsToFloat((byte)pDailySummary->DewPMax);
		}

		/// <summary>
		/// Sets the temperature fields to sentinels and zeroes the 24 index bytes. It fills 5
		/// three-byte groups of HrCntMinMx with 0, 0, 136 and 6 pairs of HrCntHghLow with 0, 128.
		/// </summary>
		internal static void InitDailySummary2(DailySummary2Object* pDailySummary)
		{
			pDailySummary->recordSize = (sbyte)3;
			pDailySummary->subType = unchecked((sbyte)255);
			pDailySummary->flags = 0;
			pDailySummary->TOutSumm = -32768;
			pDailySummary->TOutMaxTod = -32768;
			pDailySummary->TOutHghTod = -32768;
			pDailySummary->TOutMinTod = -32768;
			pDailySummary->TOutLowTod = -32768;
			pDailySummary->THImaxTod = -32768;
			pDailySummary->THImaxWCTod = 32767;
			pDailySummary->IndoorMinTod = -32768;
			pDailySummary->TOutRngSumm = -32768;
			pDailySummary->IndoorMaxTod = -32768;
			pDailySummary->THImaxWC = 32767;
			pDailySummary->THICmin = 32767;
			pDailySummary->IndoorSumm = -32768;
			pDailySummary->ExTempAvgSumm = -32768;
			pDailySummary->ExTempHghTod = -32768;
			pDailySummary->ExTempLow = 32767;
			pDailySummary->ExTempHgh = -32768;
			int k = 0;
			while (k < 24)
			{
				pDailySummary->Indices[k] = (byte)0;
				k++;
			}
			int pos = 0;
			while (pos < 15)
			{
				pDailySummary->HrCntMinMx[pos] = (byte)0;
				pDailySummary->HrCntMinMx[pos + 1] = (byte)0;
				pDailySummary->HrCntMinMx[pos + 2] = (byte)136;
				pos += 3;
			}
			int p2 = 0;
			while (p2 < 12)
			{
				pDailySummary->HrCntHghLow[p2] = (byte)0;
				pDailySummary->HrCntHghLow[p2 + 1] = (byte)128;
				p2 += 2;
			}
			pDailySummary->Reserved1 = unchecked((sbyte)255);
			pDailySummary->Reserved2 = -1;
		}

		/// <summary>
		/// Passes the raw average with true to TemperatureToUnits.
		/// </summary>
		internal static float GetAverageOutsideTemp(DailySummaryObject* pDailySummary)
		{
			return TemperatureToUnits(pDailySummary->avgTOut, true);
		}

		internal static float GetAverageExtraTemp(DailySummaryObject* pDailySummary)
		{
			return TemperatureToUnits(pDailySummary->ExTempAvgSumm, true);
		}

		internal static short GetOutsideTempSummary(DailySummary2Object* pDailySummary)
		{
			return pDailySummary->TOutSumm;
		}
	}
