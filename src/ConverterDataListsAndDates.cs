/*
 * Reads and writes a weather file that has a fixed 208-byte header followed by fixed-length
 * records, and copies station folders that hold station.cfg into the current directory. It also
 * builds and frees a pointer-linked data model and does calendar arithmetic on a date and time
 * record. In the data model, variables hang under data sets, sets under a DataSets collection, and
 * list elements are chained through next pointers inside lists. Each Init routine nulls the
 * pointers that the matching Clear or Destroy routine frees, so Init must run before either.
 * Record access is a seek to header size plus record number times record length, then a read.
 */
using System;
using System.IO;

partial class Module1 {
	/// <summary>
	/// Finds the last backslash and copies everything before it into tmpStr. For example,
	/// "C:\a\b.dat" has its last backslash at index 4, which gives "C:\a". With no backslash, or
	/// only one at index 0, slLoc stays 0 and the result is an empty string. tmpStr must hold at
	/// least slLoc + 1 bytes.
	/// </summary>
	internal static unsafe sbyte* GetDirectoryOfPath(sbyte* path, sbyte* tmpStr) {
		int i;
		int slLoc = 0;
		for (i = 0; i < strlen(path); i++) {
			if (path[i] == '\\') {
				slLoc = i;
			}
		}
		for (i = 0; i < slLoc; i++) {
			tmpStr[i] = path[i];
		}
		// After the copy loop i equals slLoc, so the terminator lands right after the copied
		// prefix.
		tmpStr[i] = 0x00;
		return (tmpStr);
	}
	/// <summary>
	/// Zeroes all 208 header bytes, then writes the seven ASCII signature characters at offsets 0
	/// to 6 and the value 1 at offset 14. Every other byte stays zero.
	/// </summary>
	internal static unsafe void InitHeaderBlock5_1(HeaderBlock5_1* a) {
		memset(a, 0, 208u);

		a->all[0] = (sbyte)'W';
		a->all[1] = (sbyte)'D';
		a->all[2] = (sbyte)'A';
		a->all[3] = (sbyte)'T';
		a->all[4] = (sbyte)'1';
		a->all[5] = (sbyte)'.';
		a->all[6] = (sbyte)'0';
		a->all[14] = (sbyte)0x01;
	}
	/// <summary>
	/// Rewinds to offset 0 before reading, so it works whatever the current file position is. It
	/// returns -1 if the seek fails; otherwise it returns the byte count from _read, which callers
	/// must compare with 208 to detect a short header.
	/// </summary>
	internal static unsafe int ReadHeaderBlock5_1(HeaderBlock5_1* a, int fd) {
		if (_lseek(fd, 0, SEEK_SET) < 0) {
			return -1;
		}
		return _read(fd, a, 208u);
	}
	/// <summary>
	/// Mirrors ReadHeaderBlock5_1: it seeks to offset 0 and returns -1 on failure, or else the byte
	/// count written.
	/// </summary>
	internal static unsafe int WriteHeaderBlock5_1(HeaderBlock5_1* a, int fd) {
		if (_lseek(fd, 0, SEEK_SET) < 0) {
			return -1;
		}
		return _write(fd, a, 208u);
	}
	/// <summary>
	/// A descriptor of 0 or below is treated as not open. Setting fd to -1 after closing makes a
	/// second call do nothing. The return value is 1 in every case.
	/// </summary>
	internal static unsafe int CloseConverter(DatabaseConverter* a) {
		if (a->fd > 0) {
			close(a->fd);
			a->fd = (-1);
		}
		return (1);
	}
	internal static unsafe void dci(DailySummary1Object* o) {
	}
	internal static unsafe void dcj(DailySummary2Object* o) {
	}
	internal static unsafe int GetBeaFileHandle(DatabaseConverter* a) {
		return a->fdBEA;
	}
	internal static unsafe sbyte* GetOutputDirectory(DatabaseConverter* a) {
		return a->oDir;
	}
	internal static unsafe sbyte* GetOutputExtension(DatabaseConverter* a) {
		return a->oExt;
	}
	internal static unsafe sbyte* GetStationDirectory(DatabaseConverter* a) {
		return a->stationDir;
	}
	/// <summary>
	/// Parses the stored version strings with atoi, so text without a leading number yields 0.
	/// </summary>
	internal static unsafe void GetVersion(DatabaseConverter* a, int* versionNo, int* revisionNo) {
		*versionNo = atoi(a->versionNo);
		*revisionNo = atoi(a->revisionNo);
	}
	internal static unsafe void SetOutputDirectory(DatabaseConverter* a, sbyte* path) {
		strcpy(a->oDir, path);
	}
	internal static unsafe void SetOutputExtension(DatabaseConverter* a, sbyte* ext) {
		strcpy(a->oExt, ext);
	}
	internal static unsafe void SetStationDirectory(DatabaseConverter* a, sbyte* path) {
		strcpy(a->stationDir, path);
	}
	/// <summary>
	/// Reads lengthWDATRecord bytes straight into memory starting at the isArchiveRecord field, so
	/// the struct layout from that field onward must match the record on disk. It returns 1 only
	/// for a full-length read; end of file, a short read and an error all give 0. Position the file
	/// with SeekWeatherRecord5_1 first.
	/// </summary>
	internal static unsafe int ReadWeatherRecord5_1(DatabaseConverter* a, WeatherRecord5_1* wR) {
		int n = _read(a->fd, &wR->isArchiveRecord, (uint)(a->lengthWDATRecord));
		if (n != a->lengthWDATRecord) {
			return (0);
		} else {
			return (1);
		}
	}
	internal static unsafe void dda(WeatherDataObject* o) {
	}
	/// <summary>
	/// Record offsets skip the 208-byte header. For example, with 88-byte records, record 3 starts
	/// at 3 * 88 + 208 = 472.
	/// </summary>
	internal static unsafe int SeekWeatherRecord5_1(DatabaseConverter* a, int recNo) {
		if ((_lseek(a->fd, recNo * a->lengthWDATRecord + 208, SEEK_SET)) == -1) {
			return (-1);
		} else {
			return (0);
		}
	}
	internal static unsafe void SetInputExtension(DatabaseConverter* a, sbyte* ext) {
		strcpy(a->iExt, ext);
	}
	internal static unsafe PalmDatabaseImporter* InitPalmDatabaseImporter(PalmDatabaseImporter* a) { return a; }
	internal static unsafe int OpenPalmDatabase(PalmDatabaseImporter* a, sbyte* name) {
		// Opens the file for reading and writing in binary mode. On failure fd holds -1, so
		// CloseConverter-style checks on fd > 0 will skip it.
		a->fd = _open(name, ReadWriteBinary, S_IREAD | S_IWRITE);
		if (a->fd == -1) {
			return 0;
		} else {
			return 1;
		}
	}
	internal static void copyDirectory(string Src, string Dst) {
		String[] Files;

		// Ensures Dst ends with a separator so that entry names can simply be appended. An empty
		// Dst throws here because index -1 is read.
		if (Dst[Dst.Length - 1] != Path.DirectorySeparatorChar) {
			Dst += Path.DirectorySeparatorChar;
		}
		if (!Directory.Exists(Dst)) {
			Directory.CreateDirectory(Dst);
		}
		// Subdirectories are copied recursively under the same name, and files overwrite any
		// existing copy because of the true argument.
		Files = Directory.GetFileSystemEntries(Src);
		foreach (string Element in Files) {
			if (Directory.Exists(Element)) {
				copyDirectory(Element, Dst + Path.GetFileName(Element));
			} else {
				File.Copy(Element, Dst + Path.GetFileName(Element), true);
			}
		}
	}
	internal static int HaveOldStations() {
		int Result = 0;
		string CurDir = Directory.GetCurrentDirectory();
		string[] Files = new string[0];
		try {
			// Looks in the Weatherlink folder at the root of the current directory's drive. If
			// that folder is missing, the count is 0 rather than an exception.
			Files = Directory.GetFileSystemEntries(Path.GetPathRoot(CurDir) + "Weatherlink");
		} catch (DirectoryNotFoundException) {
			return 0;
		}

		if (Files == null) {
			return Result;
		}
		if (Files.Length < 1) {
			return Result;
		}
		// Counts only subfolders that directly contain station.cfg; plain files and folders
		// without it are ignored.
		foreach (string f in Files) {
			if (Directory.Exists(f)) {
				if (File.Exists(f + Path.DirectorySeparatorChar + "station.cfg")) {
					Result += 1;
				}
			}
		}
		return Result;
	}
	internal static void CopyOldStations() {
		string CurDir = Directory.GetCurrentDirectory();
		string[] AllEntries = Directory.GetFileSystemEntries(CurDir);
		String[] Files;
		// If any subfolder of the current directory already has station.cfg, the method stops
		// without copying anything.
		foreach (string t in AllEntries) {
			if (Directory.Exists(t)) {
				if (File.Exists(t + Path.DirectorySeparatorChar + "station.cfg")) {
					return;
				}
			}
		}
		// This lookup has no try block, so a missing Weatherlink folder raises
		// DirectoryNotFoundException to the caller, unlike in HaveOldStations.
		Files = Directory.GetFileSystemEntries(Path.GetPathRoot(CurDir) + "Weatherlink");
		if (Files.Length > 0) {
			foreach (string d in Files) {
				if (Directory.Exists(d)) {
					if (File.Exists(d + Path.DirectorySeparatorChar + "station.cfg")) {
						copyDirectory(d, CurDir + Path.DirectorySeparatorChar + Path.GetFileName(d));
					}
				}
			}
		}
	}
	internal static unsafe DataListElement* NextElement(DataListElement* dle) {
		return dle->next;
	}
	//Variable methods
	internal static unsafe DataVariable* InitDataVariable(DataVariable* v) {
		// The zero byte counts matter: SetVariableString treats a count of 0 as having no buffer
		// yet and allocates a fresh one instead of freeing the pointer.
		v->dataIn = -1;
		v->dataOut = 0;
		v->unitLabel = (sbyte*)0;
		v->labelLabel = (sbyte*)0;
		v->tipLabel = (sbyte*)0;
		v->dataOutLabel = (sbyte*)0;
		v->unitLabelAllocedBytes = 0;
		v->labelLabelAllocedBytes = 0;
		v->tipLabelAllocedBytes = 0;
		v->dataOutLabelAllocedBytes = 0;
		v->myDataSets = null;
		return (v);
	}
	/// <summary>
	/// Frees each label and the owned DataSets but leaves the pointers and counts unchanged, so the
	/// variable must be re-initialised before it is used again.
	/// </summary>
	internal static unsafe void DestroyDataVariable(DataVariable* v) {
		if (v->unitLabel != null) {
			deleteArray(v->unitLabel);
		}
		if (v->labelLabel != null) {
			deleteArray(v->labelLabel);
		}
		if (v->dataOutLabel != null) {
			deleteArray(v->dataOutLabel);
		}
		if (v->tipLabel != null) {
			deleteArray(v->tipLabel);
		}
		if (v->myDataSets != null) {
			DestroyDataSets(v->myDataSets);
			delete(v->myDataSets);
		}
	}
	/// <summary>
	/// len includes the terminator. A buffer is replaced only when the new string is longer, so
	/// buffers never shrink. For example, "Temp" takes 5 bytes; "Outside Temp" then reallocates 13
	/// bytes; "Hum" (4 bytes) reuses that 13-byte buffer. An unknown selector returns false and
	/// changes nothing.
	/// </summary>
	internal static unsafe bool SetVariableString(DataVariable* v, DataVariableStrings strSel, sbyte* s) {
		int len = (int)strlen(s) + 1;
		switch (strSel) {
		case DataVariableStrings.NAMESTR:
			if (v->labelLabelAllocedBytes > 0) {
				if (len > v->labelLabelAllocedBytes) {
					deleteArray(v->labelLabel);
					v->labelLabel = (sbyte*)newArray((uint)len);
					v->labelLabelAllocedBytes = len;
				}
			} else {
				v->labelLabel = (sbyte*)newArray((uint)len);
				v->labelLabelAllocedBytes = len;
			}
			strcpy(v->labelLabel, s);
			break;
		case DataVariableStrings.TIPSTR:
			if (v->tipLabelAllocedBytes > 0) {
				if (len > v->tipLabelAllocedBytes) {
					deleteArray(v->tipLabel);
					v->tipLabel = (sbyte*)newArray((uint)len);
					v->tipLabelAllocedBytes = len;
				}
			} else {
				v->tipLabel = (sbyte*)newArray((uint)len);
				v->tipLabelAllocedBytes = len;
			}
			strcpy(v->tipLabel, s);
			break;
		case DataVariableStrings.UNITSTR:
			if (v->unitLabelAllocedBytes > 0) {
				if (len > v->unitLabelAllocedBytes) {
					deleteArray(v->unitLabel);
					v->unitLabel = (sbyte*)newArray((uint)len);
					v->unitLabelAllocedBytes = len;
				}
			} else {
				v->unitLabel = (sbyte*)newArray((uint)len);
				v->unitLabelAllocedBytes = len;
			}
			strcpy(v->unitLabel, s);
			break;
		case DataVariableStrings.DATAOUTSTR:
			if (v->dataOutLabelAllocedBytes > 0) {
				if (len > v->dataOutLabelAllocedBytes) {
					deleteArray(v->dataOutLabel);
					v->dataOutLabel = (sbyte*)newArray((uint)len);
					v->dataOutLabelAllocedBytes = len;
				}
			} else {
				v->dataOutLabel = (sbyte*)newArray((uint)len);
				v->dataOutLabelAllocedBytes = len;
			}
			strcpy(v->dataOutLabel, s);
			break;
		default:
			return (false);
		}
		return (true);
	}
	/// <summary>
	/// With a non-null s, the label is copied into the caller's buffer, which must be large enough.
	/// With a null s, the variable's own buffer is returned, and that pointer dies on a longer Set
	/// call or on DestroyDataVariable. A label that was never set is a null pointer.
	/// </summary>
	internal static unsafe sbyte* GetVariableString(DataVariable* v, DataVariableStrings strSel, sbyte* s) {
		switch (strSel) {
		case DataVariableStrings.NAMESTR:
			if (s != null) {
				strcpy(s, v->labelLabel);
				return (s);
			} else {
				return (v->labelLabel);
			}
		case DataVariableStrings.TIPSTR:
			if (s != null) {
				strcpy(s, v->tipLabel);
				return (s);
			} else {
				return (v->tipLabel);
			}
		case DataVariableStrings.UNITSTR:
			if (s != null) {
				strcpy(s, v->unitLabel);
				return (s);
			} else {
				return (v->unitLabel);
			}
		case DataVariableStrings.DATAOUTSTR:
			if (s != null) {
				strcpy(s, v->dataOutLabel);
				return (s);
			} else {
				return (v->dataOutLabel);
			}
		default:
			return (null);
		}
	}
	/// <summary>
	/// The uint color is stored as an int with the same bit pattern, and GetVariableColor casts it
	/// back, so the value round-trips exactly. An unknown selector returns false here and 0 from
	/// the getter.
	/// </summary>
	internal static unsafe bool SetVariableColor(DataVariable* v, DataVariableColors selColor, uint color) {
		switch (selColor) {
		case DataVariableColors.SAMPLECOLOR:
			v->sampleColor = (int)color;
			break;
		case DataVariableColors.HILOWCOLOR:
			v->hiLowColor = (int)color;
			break;
		case DataVariableColors.AVGCOLOR:
			v->avgColor = (int)color;
			break;
		case DataVariableColors.MAXCOLOR:
			v->maxColor = (int)color;
			break;
		default:
			return (false);
		}
		return (true);
	}
	internal static unsafe uint GetVariableColor(DataVariable* v, DataVariableColors selColor) {
		switch (selColor) {
		case DataVariableColors.SAMPLECOLOR:
			return ((uint)v->sampleColor);
		case DataVariableColors.HILOWCOLOR:
			return ((uint)v->hiLowColor);
		case DataVariableColors.AVGCOLOR:
			return ((uint)v->avgColor);
		case DataVariableColors.MAXCOLOR:
			return ((uint)v->maxColor);
		default:
			return (0);
		}
	}
	// Data Set methods
	internal static unsafe DataSet* InitDataSet(DataSet* ds) {
		// Nulls every pointer so that the Clear and Destroy routines see nothing to free.
		ds->title = (sbyte*)0;
		ds->variables = (DataVariable*)0;
		ds->numVariables = 0;
		ds->titleLen = 0;
		ds->currentOffset = 0;
		ds->active = 0;
		ds->myDataLists = (DataLists*)0;
		return (ds);
	}
	/// <summary>
	/// Frees only the object that variables points to and the title; myDataLists is left alone.
	/// </summary>
	internal static unsafe void DestroyDataSet(DataSet* ds) {
		if (ds->variables != (void*)0) {
			DestroyDataVariable(ds->variables);
			delete(ds->variables);
		}
		if (ds->title != (void*)0) {
			deleteArray(ds->title);
		}
	}
	/// <summary>
	/// Unlike DestroyDataSet, this keeps the title and also frees the attached DataLists. The
	/// counters are then reset so the set can be filled again.
	/// </summary>
	internal static unsafe void ClearDataSet(DataSet* ds) {
		if (ds->variables != (void*)0) {
			DestroyDataVariable(ds->variables);
			delete(ds->variables);
		}
		ds->numVariables = 0;
		ds->variables = (DataVariable*)0;
		ds->currentOffset = 0;
		ds->active = 0;
		if (ds->myDataLists != (DataLists*)0) {
			DestroyDataLists(ds->myDataLists);
			delete(ds->myDataLists);
		}
	}
	/// <summary>
	/// Uses the same grow-only buffer reuse as SetVariableString, keyed on titleLen, and always
	/// returns true.
	/// </summary>
	internal static unsafe bool SetDataSetTitle(DataSet* ds, sbyte* s) {
		int len = (int)strlen(s) + 1;
		// Reallocate header if needed
		if (ds->title != (void*)0) {
			if (len > ds->titleLen) {
				deleteArray(ds->title);
				ds->title = (sbyte*)newArray((uint)len);
				ds->titleLen = len;
			}
		} else {
			ds->title = (sbyte*)newArray((uint)len);
			ds->titleLen = len;
		}
		strcpy(ds->title, s);
		return (true);
	}
	/// <summary>
	/// With a null s this returns the set's own title buffer, not a copy.
	/// </summary>
	internal static unsafe sbyte* GetDataSetTitle(DataSet* ds, sbyte* s) {
		if (s != null) {
			strcpy(s, ds->title);
			return (s);
		} else {
			return (ds->title);
		}
	}
	internal static unsafe DataSets* InitDataSets(DataSets* dss) {
		// sets must be nulled before ClearDataSets, because Clear frees any non-null sets pointer
		// and a fresh struct could hold a stray value.
		dss->sets = (DataSet*)0;
		ClearDataSets(dss);
		dss->title = (sbyte*)0;
		return dss;
	}
	internal static unsafe void DestroyDataSets(DataSets* dss) {
		if (dss->sets != (DataSet*)0) {
			DestroyDataSet(dss->sets);
			delete(dss->sets);
		}
		if (dss->title != (void*)0) {
			deleteArray(dss->title);
		}
	}
	/// <summary>
	/// Frees the current set and resets the counters but keeps the collection title.
	/// </summary>
	internal static unsafe void ClearDataSets(DataSets* psets) {
		if (psets->sets != (DataSet*)0) {
			DestroyDataSet(psets->sets);
			delete(psets->sets);
		}
		psets->numSets = 0;
		psets->sets = (DataSet*)0;
		psets->currentOffset = 0;
		psets->active = 0;
	}
	internal static unsafe bool SetDataSetsTitle(DataSets* dss, sbyte* s) {
		int len = (int)strlen(s) + 1;
		// Reallocate header if needed
		if (dss->title != (void*)0) {
			if (len > dss->titleLen) {
				deleteArray(dss->title);
				dss->title = (sbyte*)newArray((uint)len);
				dss->titleLen = len;
			}
		} else {
			dss->title = (sbyte*)newArray((uint)len);
			dss->titleLen = len;
		}
		strcpy(dss->title, s);
		return (true);
	}
	internal static unsafe sbyte* GetDataSetsTitle(DataSets* dss, sbyte* s) {
		if (s != null) {
			strcpy(s, dss->title);
			return (s);
		} else {
			return (dss->title);
		}
	}
	/// <summary>
	/// Resolves the set first and then the variable within it, so both indices go through
	/// GetDataSet and GetSetVariable.
	/// </summary>
	internal static unsafe DataVariable* GetVariable(DataSets* _pD, int setIndex, int varIndex) {
		DataSet* ds = GetDataSet(_pD, setIndex);
		return GetSetVariable(ds, varIndex);
	}
	internal static unsafe DataListElement* InitDataListElement(DataListElement* dle, DataSets* _pDSs) {
		// A setNum and varNum of -1 mean the element is not yet bound to any variable.
		dle->setNum = -1;
		dle->varNum = -1;
		dle->active = false;
		dle->title = (sbyte*)0;
		dle->next = (DataListElement*)0;
		dle->myDataSets = _pDSs;
		ResetHighLow(dle);
		return dle;
	}
	/// <summary>
	/// Recursively frees every element after dle; dle itself is freed by its owner, as
	/// DestroyDataList does for head. Recursion depth equals the chain length.
	/// </summary>
	internal static unsafe void DestroyDataListElement(DataListElement* dle) {
		if (dle->next != (DataListElement*)0) {
			DestroyDataListElement(dle->next);
			delete(dle->next);
		}
	}
	/// <summary>
	/// The sentinels are inverted so that the first UpdateHighLow sets both values. For example,
	/// after a reset, updating with 20.5 makes both min and max 20.5 and returns true.
	/// </summary>
	internal static unsafe void ResetHighLow(DataListElement* dle) {
		dle->min = 32767f;
		dle->max = -32768f;
	}
	/// <summary>
	/// Returns true if the value set a new maximum or a new minimum, or both.
	/// </summary>
	internal static unsafe bool UpdateHighLow(DataListElement* dle, float value) {
		bool retVal = false;
		if (value > dle->max) {
			dle->max = value;
			retVal = true;
		}
		if (value < dle->min) {
			dle->min = value;
			retVal = true;
		}
		return retVal;
	}
	internal static unsafe float GetHighLow(DataListElement* dle, bool getHigh) {
		if (getHigh) {
			return dle->max;
		} else {
			return dle->min;
		}
	}
	/// <summary>
	/// Returns null when the element has no DataSets; otherwise it looks up the variable by the
	/// element's setNum and varNum.
	/// </summary>
	internal static unsafe DataVariable* GetElementVariable(DataListElement* dle) {
		if (dle->myDataSets == (DataSets*)0) {
			return null;
		}
		return GetVariable(dle->myDataSets, dle->setNum, dle->varNum);
	}
	// End DataListElement methods.
	// Data List methods.
	internal static unsafe DataList* InitDataList(DataList* dl, DataSets* _pDSs) {
		// head is nulled before ClearDataList for the same reason InitDataSets nulls sets.
		dl->title = (sbyte*)0;
		dl->head = (DataListElement*)0;
		dl->titleLen = 0;
		ClearDataList(dl, _pDSs);
		dl->next = (DataList*)0;
		return dl;
	}
	/// <summary>
	/// Frees this list's element chain, then recursively every list chained after it; dl itself
	/// belongs to the caller.
	/// </summary>
	internal static unsafe void DestroyDataList(DataList* dl) {
		if (dl->head != (DataListElement*)0) {
			DestroyDataListElement(dl->head);
			delete(dl->head);
		}
		if (dl->next != (DataList*)0) {
			DestroyDataList(dl->next);
			delete(dl->next);
		}
	}
	/// <summary>
	/// Frees all elements but keeps the title and the next link, and rebinds the list to _pDSs.
	/// </summary>
	internal static unsafe void ClearDataList(DataList* dl, DataSets* _pDSs) {
		if (dl->head != (DataListElement*)0) {
			DestroyDataListElement(dl->head);
			delete(dl->head);
		}
		dl->numVariables = 0;
		dl->head = (DataListElement*)0;
		dl->currentOffset = 0;
		dl->active = (sbyte)0;
		dl->myDataSets = _pDSs;
	}
	internal static unsafe void SetElementsActive(DataList* dl, bool activeValue) {
		for (DataListElement* e = dl->head; e != (DataListElement*)0; e = e->next) {
			e->active = activeValue;
		}
	}
	/// <summary>
	/// An index at or beyond numVariables gives null before the chain is walked.
	/// </summary>
	internal static unsafe DataVariable* GetListVariable(DataList* dl, int index) {
		if (index >= dl->numVariables) {
			return null;
		}
		DataListElement* dle = GetDataListElement(dl, index);
		return GetElementVariable(dle);
	}
	internal static unsafe bool SetDataListTitle(DataList* dl, sbyte* s) {
		int len = (int)strlen(s) + 1;
		// Reallocate header if needed
		if (dl->title != (void*)0) {
			if (len > dl->titleLen) {
				deleteArray(dl->title);
				dl->title = (sbyte*)newArray((uint)len);
				dl->titleLen = len;
			}
		} else {
			dl->title = (sbyte*)newArray((uint)len);
			dl->titleLen = len;
		}
		strcpy(dl->title, s);
		return (true);
	}
	internal static unsafe sbyte* GetDataListTitle(DataList* dl, sbyte* s) {
		if (s != null) {
			strcpy(s, dl->title);
			return (s);
		} else {
			return (dl->title);
		}
	}
	// DataLists methods
	internal static unsafe DataLists* InitDataLists(DataLists* dls, DataSets* _pDSs) {
		// Nulls listHeads so that a later Clear or Destroy frees nothing stale.
		dls->numLists = 0;
		dls->listHeads = (DataList*)0;
		dls->currentOffset = 0;
		dls->active = (sbyte)0;
		dls->myDataSets = _pDSs;
		return dls;
	}
	internal static unsafe void DestroyDataLists(DataLists* dls) {
		if (dls->listHeads != (DataList*)0) {
			DestroyDataList(dls->listHeads);
			delete(dls->listHeads);
		}
	}
	/// <summary>
	/// Frees every chained list and rebinds the collection to pDSs, so it can be refilled against
	/// another DataSets.
	/// </summary>
	internal static unsafe void ClearDataLists(DataLists* dls, DataSets* pDSs) {
		if (dls->listHeads != (DataList*)0) {
			DestroyDataList(dls->listHeads);
			delete(dls->listHeads);
		}
		dls->numLists = 0;
		dls->listHeads = (DataList*)0;
		dls->currentOffset = 0;
		dls->active = (sbyte)0;
		dls->myDataSets = pDSs;
	}
	internal static unsafe DateTime* InitDateTime(DateTime* d) {
		d->minutes = 0;
		d->hours = 0;
		d->seconds = 0;
		d->month = 0;
		d->day = 0;
		d->year = 0;
		d->weekday = 0;
		d->timeOfDay = 0;
		d->daylightSavings = 0;
		d->dateOnly = 0;
		return d;
	}
	/// <summary>
	/// Initialises d as a copy of d1 through CopyDateTime.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe DateTime* InitDateTime(DateTime* d, DateTime* d1) {
		CopyDateTime(d, d1);
		return d;
	}
	/// <summary>
	/// Sets the date and marks the record as date-only. timeOfDay becomes 0, while hours, minutes
	/// and seconds keep whatever they held.
	/// </summary>
	internal static unsafe DateTime* InitDateTime(DateTime* d, short _month, short _day, short _year) {
		d->month = _month;
		d->day = _day;
		d->year = _year;
		d->timeOfDay = 0;
		d->dateOnly = 1;
		return d;
	}
	/// <summary>
	/// Unlike the date-only InitDateTime, this leaves timeOfDay untouched.
	/// </summary>
	internal static unsafe int SetDate(DateTime* d, short _month, short _day, short _year) {
		d->month = _month;
		d->day = _day;
		d->year = _year;
		d->dateOnly = 1;
		return (0);
	}
	/// <summary>
	/// Packed layout: day in the low byte, month in the next byte, year in the remaining bits. For
	/// example, 66309 (0x010305) gives day 5, month 3 and year 1. Zero or negative input clears the
	/// date and sets dateOnly to 0.
	/// </summary>
	internal static unsafe int SetDate(DateTime* d, int packedDate) {
		if (packedDate > 0) {
			d->day = (short)(packedDate & 0x00FF);
			packedDate >>= 8;
			d->month = (short)(packedDate & 0x00FF);
			packedDate >>= 8;
			d->year = (short)(packedDate);
			d->dateOnly = 1;
		} else {
			d->day = 0;
			d->month = 0;
			d->year = 0;
			d->dateOnly = 0;
		}
		return (0);
	}
	/// <summary>
	/// Inverse of SetDate(int); the year 1, month 3, day 5 packs back to (1 &lt;&lt; 16) + (3
	/// &lt;&lt; 8) + 5 = 66309.
	/// </summary>
	internal static unsafe int GetPackedDate(DateTime* d) {
		int packedDate;
		packedDate = d->year;
		packedDate <<= 8;
		packedDate += d->month;
		packedDate <<= 8;
		packedDate += d->day;
		return packedDate;
	}
	/// <summary>
	/// Splits fractional hours with rounding to the nearest minute. For example, 7.75 gives hours 7
	/// and minutes 45.5 truncated to 45, so timeOfDay is 465. A value such as 7.999 gives minutes
	/// 60, though timeOfDay is still 480.
	/// </summary>
	internal static unsafe int SetTimeFromHours(DateTime* d, float t) {
		d->hours = (short)t;
		d->minutes = (short)((((float)(t - d->hours)) * 60.0) + 0.5);
		d->seconds = 0;
		d->timeOfDay = (short)((d->hours * 60) + d->minutes);
		return (0);
	}
	/// <summary>
	/// A non-positive b is handed to AddMinutes negated. Only timeOfDay and the date change; for
	/// example, 30 minus 90 is -60, which wraps to 1380 on the previous day. Call
	/// UpdateHoursAndMinutes afterwards to refresh hours and minutes.
	/// </summary>
	internal static unsafe void SubtractMinutes(DateTime* d, short b) {
		if (b <= 0) {
			AddMinutes(d, (short)(-b));
		} else {
			d->timeOfDay -= b;
			while (d->timeOfDay < 0) {
				d->timeOfDay += 1440;
				GoBackOneDay(d);
			}
		}
	}
	/// <summary>
	/// Wraps past midnight one day at a time. For example, 1400 + 100 = 1500 becomes 60 on the next
	/// day. A b of 0 adds nothing.
	/// </summary>
	internal static unsafe void AddMinutes(DateTime* d, short b) {
		if (b < 0) {
			SubtractMinutes(d, (short)-b);
		} else {
			d->timeOfDay += b;
			while (d->timeOfDay >= 1440) {
				d->timeOfDay -= 1440;
				AdvanceOneDay(d);
			}
		}
	}
	/// <summary>
	/// month - 1 maps months 1 to 12 onto cases 0 to 11, and February checks IsLeapYear. Any month
	/// outside 1 to 12 falls to the default of 31.
	/// </summary>
	internal static unsafe int DaysInMonth(DateTime* d) {
		int mdays;
		switch (d->month - 1) {
		case 0:
		case 2:
		case 4:
		case 6:
		case 7:
		case 9:
		case 11:
			mdays = 31;
			break;
		case 1:
			if (IsLeapYear(d) == 1) {
				mdays = 29;
			} else {
				mdays = 28;
			}
			break;
		case 3:
		case 5:
		case 8:
		case 10:
			mdays = 30;
			break;
		default:
			mdays = 31;
			break;
		}
		return mdays;
	}
	/// <summary>
	/// Only month and year change; day is left as it is.
	/// </summary>
	internal static unsafe void AdvanceOneMonth(DateTime* d) {
		if (d->month == 12) {
			d->month = 1;
			d->year += 1;
		} else {
			d->month += 1;
		}
		return;
	}
	internal static unsafe void GoBackOneMonth(DateTime* d) {
		if (d->month == 1) {
			d->month = 12;
			d->year -= 1;
		} else {
			d->month -= 1;
		}
		return;
	}
	internal static unsafe void AdvanceOneYear(DateTime* d) {
		d->year += 1;
		return;
	}
	internal static unsafe void GoBackOneYear(DateTime* d) {
		d->year -= 1;
		return;
	}
	/// <summary>
	/// Rebuilds hours and minutes from minutes since midnight; for example, 465 gives 7 and 45.
	/// </summary>
	internal static unsafe void UpdateHoursAndMinutes(DateTime* d) {
		d->hours = (short)(d->timeOfDay / 60);
		d->minutes = (short)(d->timeOfDay % 60);
	}
	internal static unsafe void UpdateTimeOfDay(DateTime* d) {
		d->timeOfDay = (short)((d->hours * 60) + d->minutes);
	}
	/// <summary>
	/// Gregorian rule: years divisible by 4 are leap years, except those divisible by 100 and not
	/// by 400. The result is 1 for a leap year and 0 otherwise.
	/// </summary>
	internal static unsafe int IsLeapYear(DateTime* d) {
		int isLeapYear;
		if ((d->year % 4) == 0) {
			if ((d->year % 100) == 0) {
				if ((d->year % 400) == 0) {
					isLeapYear = 1;
				} else {
					isLeapYear = 0;
				}
			} else {
				isLeapYear = 1;
			}
		} else {
			isLeapYear = 0;
		}
		return isLeapYear;
	}
	/// <summary>
	/// Uses the hours, minutes and seconds fields rather than timeOfDay. For example, 7:45:10 gives
	/// 25200 + 2700 + 10 = 27910.
	/// </summary>
	internal static unsafe int GetSecondsOfDay(DateTime* d) {
		int seconds;
		seconds = d->hours * 60 * 60;
		seconds += d->minutes * 60;
		seconds += d->seconds;
		return seconds;
	}
	/// <summary>
	/// Does nothing unless a date is set. It steps one day per loop, so a zero or negative b
	/// changes nothing.
	/// </summary>
	internal static unsafe void AdvanceDays(DateTime* d, short b) {
		if (d->dateOnly == (sbyte)0) {
			return;
		}
		int i = 0;
		while (i < b) {
			AdvanceOneDay(d);
			i++;
		}
	}
	/// <summary>
	/// Same guards as AdvanceDays, stepping backwards through GoBackOneDay.
	/// </summary>
	internal static unsafe void GoBackDays(DateTime* d, short b) {
		if (d->dateOnly == (sbyte)0) {
			return;
		}
		int i = 0;
		while (i < b) {
			GoBackOneDay(d);
			i++;
		}
	}
}
