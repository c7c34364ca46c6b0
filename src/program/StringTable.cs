// The entries of the program's string table that the code shows (ErrorMessage by id).
using System.Collections.Generic;

internal partial class Module1
{
	internal static readonly Dictionary<uint, string> StringTable = new Dictionary<uint, string>
	{
		{ 61636u, "Select a date in the list to remove." },
	};
}
