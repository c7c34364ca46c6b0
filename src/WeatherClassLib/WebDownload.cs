using System;
using System.IO;
using System.Net;

// Fetching a station's archive from the web server that GetServerURL names: the records since the
// time and date of the last record (lastRecordTime, lastRecordDate) come back as the response's body; errors are logged
// to download.log in the current folder.
internal partial class Module1
{
    internal static int lastRecordTime;
    internal static int lastRecordDate;
}

internal unsafe class WebDownload
{
    private readonly string stationName;
    private ushort lastTime, lastDate;
    private string errorMsg = "";

    internal WebDownload(Station* station)
    {
        // The name is read as a null-terminated string at byte 179 of the Station record.
        stationName = new string((sbyte*)station + 179);
    }

    internal void SetTimeandDateForLastRec(ushort time, ushort date)
    {
        lastTime = time;
        lastDate = date;
    }

    internal int DwnldWebData(ref Stream dataStream)
    {
        // Only the station name is escaped; date and time go in as plain numbers.
        var url = string.Format("{0}?station={1}&date={2}&time={3}", Module1.GetServerURL(), Uri.EscapeDataString(stationName), lastDate, lastTime);
        try
        {
            using (var client = new WebClient())
            {
                // The whole body is buffered in memory. Only WebException is caught; other
                // failures propagate and leave errorMsg as it was.
                dataStream = new MemoryStream(client.DownloadData(url));
            }

            return 1;
        }
        catch (WebException e)
        {
            errorMsg = e.Message;
            return 0;
        }
    }

    internal string GetErrorMsg()
    {
        return errorMsg;
    }

    internal void LogErrorMsg(sbyte* message, sbyte* station)
    {
        File.AppendAllText("download.log", new string(station) + ": " + new string(message) + Environment.NewLine);
    }
}
