// Make a remote directory current on the FTP connection, creating it when it is not there.
internal partial class Module1
{
    internal static unsafe bool SetRemoteDirectory(FTPProtocol* ftp, sbyte* remoteDir)
    {
        var connection = (void*)*(int*)((byte*)ftp + FtpConnectionOffset);
        if (FtpSetCurrentDirectoryA(connection, remoteDir) != 0)
        {
            return true;
        }

        // A created directory must still be made current, so both calls have to succeed before
        // true is returned.
        return FtpCreateDirectoryA(connection, remoteDir) != 0 && FtpSetCurrentDirectoryA(connection, remoteDir) != 0;
    }
}
