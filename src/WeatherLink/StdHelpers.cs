// The C++ library pieces RealTimeBarAndContainers.cs calls, on the 32-bit layouts it reads
// (tree node: left, parent, right, value at +12; vector iterator: container, element pointer +4).
	internal unsafe partial class Module1
	{
		internal static std.lh* eev(std.le.const_iterator* _Where)
		{
			// Reads the node pointer at +4 and steps past its left, parent and right links to the
			// value at +12.
			return (std.lh*)(*(int*)((int)_Where + 4) + 12);
		}

		internal static sbyte** efu(std.ma* _Iter)
		{
			return (sbyte**)(*(int*)((int)_Iter + 4));
		}

		internal static void efy()
		{
			throw new System.InvalidOperationException("vector<T> too long");
		}

		internal static sbyte** egd(uint _Capacity, int hint)
		{
			// Four bytes per element, so a capacity of 10 takes 40 bytes.
			return (sbyte**)@new(_Capacity * 4U);
		}
	}
