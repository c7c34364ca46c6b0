// Reading a BinaryFile: the folder BinaryFileInit keeps at +0 and the file name at +260.
internal partial class Module1 {
    internal static unsafe int Read(BinaryFile* file, void* buffer, int size) {
        sbyte* path = stackalloc sbyte[520];
        strcpy(path, (sbyte*)file);
        sbyte* slash = stackalloc sbyte[2];
        slash[0] = (sbyte)'/';
        slash[1] = 0;
        strcat(path, slash);
        strcat(path, (sbyte*)file + 260);
        int fd = _open(path, 0x8000, 0);
        if (fd < 0) {
            return -1;
        }
        int result = _read(fd, buffer, (uint)size);
        close(fd);
        return result;
    }
}
