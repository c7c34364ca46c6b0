// The C++ library's allocators, "too long" throws and list iterator dereference that AxesAndWrappers.cs
// calls, on the 32-bit layouts it reads (list node: next, prev, value at +8; 4-byte elements).
internal partial class Module1 {
    internal static unsafe RealTimeWindow** czj(std.ct.cu* iterator) {
        // The iterator holds its node pointer at +4, and the node's value sits 8 bytes into the
        // node.
        return (RealTimeWindow**)(*(int*)((byte*)iterator + 4) + 8);
    }

    internal static void czr() {
        throw new System.InvalidOperationException("vector<T> too long");
    }

    internal static void czv() {
        throw new System.InvalidOperationException("vector<T> too long");
    }

    internal static void czz() {
        throw new System.InvalidOperationException("vector<T> too long");
    }

    internal static void dbn() {
        throw new System.InvalidOperationException("vector<T> too long");
    }

    internal static unsafe std.dn._Node* dai(uint _Count, int hint) {
        // A node is 12 bytes: next, prev, then a 4-byte value. The hint is not used.
        return (std.dn._Node*)@new(_Count * 12u);
    }

    internal static unsafe SummaryLabel** dak(uint _Count, int hint) {
        // Elements are 4-byte pointers, as in the 32-bit layout. The hint is not used.
        return (SummaryLabel**)@new(_Count * 4u);
    }

    internal static unsafe int* dam(uint _Count, int hint) {
        return (int*)@new(_Count * 4u);
    }

    internal static unsafe AbstractBulletinPanel** dao(uint _Count, int hint) {
        return (AbstractBulletinPanel**)@new(_Count * 4u);
    }

    internal static unsafe AbstractBar** dbs(uint _Count, int hint) {
        return (AbstractBar**)@new(_Count * 4u);
    }
}
