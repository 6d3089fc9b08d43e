/*
 * Static helpers for a handheld device: they encode a bitmap as JPEG bytes, stream an HTTP
 * download to a file while reporting progress, and set the device clock through a native call.
 * DownloadFile stores its callback in a static field, so each call replaces the listener of the
 * previous one. In its reports a progress of -1 marks a status message with no percentage, and an
 * empty message with -1 marks the end of a download that got a response.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;

public class Busker
{
    /// <summary>
    /// Progress is a percentage from 0 to 100 while bytes arrive, or -1 when the message is only a
    /// status.
    /// </summary>
    public delegate void DownloadProgressDelegate(String message, double progress);

    /// <summary>
    /// Field order follows the native SYSTEMTIME layout of eight 16-bit values, which are
    /// marshalled by position, so reordering fields would scramble the date handed to the native
    /// call.
    /// </summary>
    public struct SystemTime
    {
        public ushort Year;
        public ushort Month;
        public ushort DayOfWeek;
        public ushort Day;
        public ushort Hour;
        public ushort Minute;
        public ushort Second;
        public ushort Millisecond;
    }
    
    /// <summary>
    /// SetLastError lets a caller read the native error code with Marshal.GetLastWin32Error after a
    /// false return.
    /// </summary>
    [DllImport("coredll.dll", EntryPoint = "SetSystemTime", SetLastError = true)]
    public static extern bool WinCESetSystemTime(ref SystemTime st);

    private static DownloadProgressDelegate _callback;

    /// <summary>
    /// Returns null instead of throwing when the save fails, so callers must check for null.
    /// </summary>
    public static byte[] BitmapToByteArray(Bitmap bitmap)
    {
        try
        {
            var ms = new MemoryStream();
            bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            byte[] b = ms.ToArray();
            ms.Close();
            return b;
        }
        catch
        {
            return null;
        }
    }


    /// <summary>
    /// size is the expected byte count and is used only for the percentage. index is capped at
    /// size, so progress never passes 100: with size 2048, a read reaching 3000 bytes reports 100.
    /// A size of 0 makes every progress 0/0, which is NaN.
    /// </summary>
    public static bool DownloadFile(string url, string path, int size, DownloadProgressDelegate callback)
    {
        _callback = callback;
        if (_callback != null)
            _callback.Invoke("Backing up existing file", -1);

        if (_callback != null)
            _callback.Invoke("Contacting web server", -1);

        // Create sits outside the try, so a malformed url throws to the caller instead of
        // returning false.
        WebRequest request = WebRequest.Create(url);
        WebResponse response;
        Stream stream;

        try
        {
            response = request.GetResponse();
            stream = response.GetResponseStream();
        }
        catch (Exception)
        {
            // Failing to reach the server returns false without sending the closing empty-message
            // callback.
            return false;
        }

        if (stream != null)
        {
            if (_callback != null)
                _callback.Invoke("Downloading update", 0);

            var index = 0;
            FileStream file = null;

            try
            {
                // FileMode.Create truncates any existing file at path, so a download that fails
                // later leaves a partial file.
                file = File.Open(path, FileMode.Create);

                var data = new byte[1024];

                int length;
                // Read returns 0 only at the end of the stream. Each chunk is written with its
                // actual length, which may be below 1024.
                while ((length = stream.Read(data, 0, 1024)) != 0)
                {
                    index = Math.Min(index + length, size);
                    var progress = ((double)index / size) * 100;

                    if (_callback != null)
                        _callback.Invoke("Downloading update", progress);

                    file.Write(data, 0, length);
                }

                file.Close();
                response.Close();
            }
            catch
            {
                // On a read or write error, the file and response are closed before giving up.
                if (file != null)
                    file.Close();
                response.Close();
                return false;
            }

            if (_callback != null)
                _callback.Invoke("", -1);
            return true;
        }

        // A null response stream sends the same closing callback but reports failure.
        if (_callback != null)
            _callback.Invoke("", -1);
        return false;
    }

    /// <summary>
    /// Any exception, such as the native library failing to load, is caught and reported as false.
    /// </summary>
    public static bool SetLocalTime(DateTime now)
    {
        try
        {
            var time = new SystemTime
                           {
                               Year = (ushort) now.Year,
                               Month = (ushort) now.Month,
                               Day = (ushort) now.Day,
                               Hour = (ushort) now.Hour,
                               Minute = (ushort) now.Minute,
                               Second = (ushort) now.Second,
                               Millisecond = (ushort) now.Millisecond
                           };
            // The native result is returned, so false means the clock was not set.
            return WinCESetSystemTime(ref time);
        }
        catch
        {
            return false;
        }
    }
}
