// Archive upload: PutRecordForIPUpload gathers seven 52-byte records in uploadPacket, and UploadArchivePacket
// posts them to the server GetServerURL names (the staging server when stagingServer is set).
internal partial class Module1
{
    internal static bool stagingServer;
    internal static byte[] uploadPacket = new byte[7 * 52];
    internal static int uploadRecordCount;

    /// <summary>
    /// Returns 0 after a POST of all 364 bytes (7 × 52), whatever uploadRecordCount holds. Returns
    /// -1 only on WebException; other exceptions reach the caller.
    /// </summary>
    internal static int UploadArchivePacket()
    {
        try
        {
            using (var client = new System.Net.WebClient())
            {
                client.UploadData(GetServerURL(), "POST", uploadPacket);
            }

            return 0;
        }
        catch (System.Net.WebException)
        {
            return -1;
        }
    }
}
