/*
 * Drives the FTP, archive upload and download calls against local endpoints. FTP targets a
 * temporary folder that plays the server, and each HTTP request reaches a one-shot loopback
 * listener installed as the default proxy. The listener records the request line and body and
 * replies with a chosen status. The tests check the URL and payload built from module-wide state,
 * the batching of upload records, and the log written when a download fails.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

// FTP, archive upload, web download and address parsing.
public unsafe class InternetTests
{
    // The server GetServerURL names cannot be had here: .NET's HTTP proxy setting points at this small
    // server on 127.0.0.1, which keeps the request it gets and answers with the status and body given.
    sealed class Replacement : System.IDisposable
    {
        /// <summary>
        /// Port 0 lets the operating system choose a free port, read back once the listener has
        /// started.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// The previous default proxy is kept so Dispose can restore it; the setting is
        /// process-wide.
        /// </summary>
        readonly IWebProxy saved = WebRequest.DefaultWebProxy;
        public string RequestLine;
        public byte[] Body;

        public Replacement(int status, byte[] answer)
        {
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port + "/");
            // The listener accepts a single connection, so each Replacement answers exactly one
            // request.
            Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                {
                    var head = new StringBuilder();
                    while (!head.ToString().EndsWith("\r\n\r\n")) head.Append((char)stream.ReadByte());
                    RequestLine = head.ToString().Split('\r')[0];
                    var length = 0;
                    foreach (var line in head.ToString().Split('\n'))
                        if (line.ToLowerInvariant().StartsWith("content-length:")) length = int.Parse(line.Substring(15).Trim());
                    Body = new byte[length];
                    // Read can return fewer bytes than asked, so it loops until the whole body has
                    // arrived.
                    for (var read = 0; read < length;) read += stream.Read(Body, read, length - read);
                    // An exact Content-Length with Connection: close lets the client finish
                    // without waiting on the socket.
                    var reply = Encoding.ASCII.GetBytes($"HTTP/1.1 {status} X\r\nContent-Length: {answer.Length}\r\nConnection: close\r\n\r\n");
                    stream.Write(reply, 0, reply.Length);
                    stream.Write(answer, 0, answer.Length);
                }
            });
        }

        public void Dispose()
        {
            listener.Stop();
            WebRequest.DefaultWebProxy = saved;
        }
    }

    [Fact]
    public void FtpPutIntoANewFolderAndGet()
    {
        var server = Path.Combine(Path.GetTempPath(), "wl-ftp-" + System.Guid.NewGuid().ToString("N"));
        var local = Path.GetTempFileName();
        Directory.CreateDirectory(server);
        try
        {
            File.WriteAllText(local, "archive");
            var ftp = Native.New<FTPProtocol>();
            var session = Module1.InternetOpenA(Native.Str("WeatherLink"), 0, null, null, 0);
            *((int*)ftp + 1) = (int)session;
            // With the connection slot still zero, PutFile fails.
            Assert.False(Module1.PutFile(ftp, Native.Str("a.txt"), Native.Str("station"), Native.Str(local)));   // not connected
            *((int*)ftp + 2) = (int)Module1.InternetConnectA(session, Native.Str(server), 21, null, null, 1, 0, 0);
            Assert.True(Module1.PutFile(ftp, Native.Str("a.txt"), Native.Str("station"), Native.Str(local)));
            Assert.Equal("archive", File.ReadAllText(Path.Combine(server, "station", "a.txt")));
            // A leading slash on the folder is accepted, while a path of several missing folders
            // makes the put fail.
            Assert.True(Module1.PutFile(ftp, Native.Str("b.txt"), Native.Str("/station"), Native.Str(local)));
            Assert.False(Module1.PutFile(ftp, Native.Str("c.txt"), Native.Str("no/such/place"), Native.Str(local)));
            File.Delete(local);
            Assert.True(Module1.GetFile(ftp, Native.Str("b.txt"), Native.Str(local)));
            Assert.Equal("archive", File.ReadAllText(local));
            // Backslashes become forward slashes and the trailing separator is dropped.
            Assert.Equal("/a/b", Native.Text(Module1.ConvertPathToForwardSlashes(Native.Str("\\a\\b\\"))));
        }
        finally
        {
            Directory.Delete(server, true);
            File.Delete(local);
        }
    }

    [Fact]
    public void SevenRecordsMakeOneUpload()
    {
        // One 52-byte record is reused, its first byte numbered 0 to 6 so order can be checked.
        var record = Native.New<byte>(52);
        using (var server = new Replacement(200, new byte[0]))
        {
            for (byte i = 0; i < 7; i++)
            {
                record[0] = i;
                // Each call returns 0 and the records are batched. The seventh sends a single POST
                // of 7 × 52 = 364 bytes, with record 0 first and record 6 at byte 312.
                Assert.Equal(0, Module1.PutRecordForIPUpload(record));
            }
            Assert.Equal("POST http://www.wxupload.example/bin.php HTTP/1.1", server.RequestLine);
            Assert.Equal(364, server.Body.Length);
            Assert.Equal((0, 6), (server.Body[0], server.Body[6 * 52]));
        }
        using (new Replacement(500, new byte[0]))
        {
            for (var i = 0; i < 6; i++) Module1.PutRecordForIPUpload(record);
            // Against a 500 reply, the seventh record makes the call return -1, and the batch
            // count is back at 0 afterwards.
            Assert.Equal(-1, Module1.PutRecordForIPUpload(record));
            Assert.Equal(0, Module1.uploadRecordCount);
        }
    }

    [Fact]
    public void ArchiveDownloadAndItsErrorLog()
    {
        var station = (Station*)Native.New<byte>(1160);
        // The station name sits at byte 179 of the raw station block and appears in the query as
        // `station=Home`.
        Module1.strcpy((sbyte*)station + 179, Native.Str("Home"));
        (Module1.lastRecordTime, Module1.lastRecordDate) = (600, 12345);
        System.IO.Stream data = null;
        using (var server = new Replacement(200, new byte[] { 1, 2, 3 }))
        {
            // A return of 1 means success; this overload hands back the response body through the
            // ref stream.
            Assert.Equal(1, Module1.GetArchiveDataFromServer(station, ref data));
            Assert.Equal("GET http://www.wxupload.example/bin.php?station=Home&date=12345&time=600 HTTP/1.1", server.RequestLine);
            Assert.Equal(3, data.Length);
        }
        var buffer = Native.New<byte>(16);
        using (new Replacement(200, new byte[] { 1, 2, 3 }))
            Assert.Equal(1, Module1.GetArchiveDataFromServer(station, buffer));
        Assert.Equal((1, 2, 3), (buffer[0], buffer[1], buffer[2]));
        var here = Directory.GetCurrentDirectory();
        var dir = Path.Combine(Path.GetTempPath(), "wl-web-" + System.Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        try
        {
            // The failure log is written to download.log in the current directory, so the test
            // works in a fresh folder and restores the old directory afterwards.
            Directory.SetCurrentDirectory(dir);
            using (new Replacement(500, new byte[0]))
                Assert.Equal(0, Module1.GetArchiveDataFromServer(station, Native.New<byte>(16)));
            Assert.StartsWith("Home: ", File.ReadAllText(Path.Combine(dir, "download.log")));
        }
        finally
        {
            Directory.SetCurrentDirectory(here);
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void AddressesAndNumbers()
    {
        uint address;
        Assert.Equal(1, Module1.WspiapiParseV4Address(Native.Str("127.0.0.1"), &address));
        Assert.Equal(0x0100007Fu, address);
        Assert.Equal(0, Module1.WspiapiParseV4Address(Native.Str("127.0.1"), &address));
        Assert.Equal(0, Module1.WspiapiParseV4Address(Native.Str("300.1.2.3"), &address));
        // The entry is IPv4, family 2, with the given socket type and protocol and a 16-byte
        // sockaddr holding the port and address as passed.
        var info = Module1.WspiapiNewAddrInfo(1, 6, 0x5000, 0x0100007Fu);
        Assert.Equal((2, 1, 6, 16u), (info->ai_family, info->ai_socktype, info->ai_protocol, info->ai_addrlen));
        Assert.Equal((2, 0x5000, 0x0100007F), (info->ai_addr->sin_family, info->ai_addr->sin_port, info->ai_addr->sin_addr));
        info->ai_canonname = Module1.WspiapiStrdup(Native.Str("host"));
        Assert.Equal("host", Native.Text(info->ai_canonname));
        info->ai_next = Module1.WspiapiNewAddrInfo(2, 17, 0, 0);
        Module1.WspiapiLegacyFreeAddrInfo(info);
        var number = "-42";
        // A leading minus is parsed and the result returned as uint, so -42 wraps.
        Assert.Equal(unchecked((uint)-42), Module1.strToInt(ref number));
        number = "317";
        Assert.Equal(317u, Module1.strToInt(ref number));
    }
}
