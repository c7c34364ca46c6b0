// Get a data set, a variable or a list element by index (null when the index is out of range).
partial class Module1 {
	internal static unsafe DataSet* GetDataSet(DataSets* dss, int setIndex) {
		if (dss == null || setIndex < 0 || setIndex >= dss->numSets) {
			return null;
		}
		return &dss->sets[setIndex];
	}
	internal static unsafe DataVariable* GetSetVariable(DataSet* ds, int varIndex) {
		if (ds == null || varIndex < 0 || varIndex >= ds->numVariables) {
			return null;
		}
		return &ds->variables[varIndex];
	}
	/// <summary>
	/// Follows next links index times from the head; a negative index gives the head, and a list
	/// shorter than index gives null.
	/// </summary>
	internal static unsafe DataListElement* GetDataListElement(DataList* dl, int index) {
		DataListElement* dle = dl->head;
		for (int i = 0; i < index && dle != null; i++) {
			dle = dle->next;
		}
		return dle;
	}
}
