using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Text.RegularExpressions;
using System.Threading;

namespace ixbeVel
{

    /// <summary>
    /// Downloads one file on a background thread. An existing target file is resumed with an HTTP Range request.
    /// The events are raised on that thread: a WinForms caller marshals them to its UI thread.
    /// </summary>
    public sealed class FileDownloader
    {
        private const int BufferSize = 64 * 1024;
        private const int TimeoutMilliseconds = 30000;

        private readonly Uri _url;
        private readonly string _target_path;
        private readonly object _sync = new object();
        private Thread _thread;
        private WebRequest _request;
        private volatile bool _cancelled;
        private double _speed;

        public FileDownloader(Uri url, string targetPath)
        {
            _url = url;
            _target_path = targetPath;
        }

        public event AsyncCompletedEventHandler Completed;

        public event ProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// Bytes per second of the running download.
        /// </summary>
        public double Speed
        {
            get { return _speed; }
        }

        public void Start()
        {
            if (_thread != null)
            {
                return;
            }
            _cancelled = false;
            _thread = new Thread(Run);
            _thread.IsBackground = true;
            _thread.Name = "FileDownloader";
            _thread.Start();
        }

        /// <summary>
        /// Stops the download; Completed is raised with Cancelled set. Waits a moment for the target file to be closed.
        /// </summary>
        public void Cancel()
        {
            _cancelled = true;
            lock (_sync)
            {
                if (_request != null)
                {
                    _request.Abort();
                }
            }
            Thread thread = _thread;
            if (thread != null && thread != Thread.CurrentThread)
            {
                thread.Join(5000);
            }
        }

        private void Run()
        {
            Exception error = null;
            try
            {
                Download();
            }
            catch (Exception e)
            {
                error = e;
            }
            _speed = 0;
            bool cancelled = _cancelled;
            Completed?.Invoke(this, new AsyncCompletedEventArgs(cancelled ? null : error, cancelled, null));
        }

        private void Download()
        {
            long existing = File.Exists(_target_path) ? new FileInfo(_target_path).Length : 0;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_url);
            request.UserAgent = "imRecovery";
            request.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
            request.Timeout = TimeoutMilliseconds;
            request.ReadWriteTimeout = TimeoutMilliseconds;
            if (existing > 0)
            {
                request.AddRange(existing);
            }
            lock (_sync)
            {
                if (_cancelled)
                {
                    return;
                }
                _request = request;
            }

            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e)
            {
                HttpWebResponse refused = e.Response as HttpWebResponse;
                if (existing > 0 && refused != null && (int)refused.StatusCode == 416)
                {
                    // The part file already holds the whole file; the caller checks it.
                    refused.Close();
                    return;
                }
                throw;
            }

            using (response)
            using (Stream input = response.GetResponseStream())
            {
                bool resumed = existing > 0 && response.StatusCode == HttpStatusCode.PartialContent;
                long done = resumed ? existing : 0;
                long total = TotalLength(response, done);
                using (FileStream output = new FileStream(_target_path, resumed ? FileMode.Append : FileMode.Create, FileAccess.Write, FileShare.Read))
                {
                    byte[] buffer = new byte[BufferSize];
                    Stopwatch watch = Stopwatch.StartNew();
                    long received = 0;
                    int reported = -1;
                    int read;
                    while (!_cancelled && (read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        received += read;
                        done += read;
                        _speed = received / Math.Max(watch.Elapsed.TotalSeconds, 0.001);
                        int percentage = total > 0 ? (int)Math.Min(100, done * 100 / total) : 0;
                        if (percentage != reported)
                        {
                            reported = percentage;
                            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(percentage, null));
                        }
                    }
                }
            }
        }

        // The whole length: from Content-Range ("bytes 100-199/200") when resuming, else already + Content-Length.
        private static long TotalLength(HttpWebResponse response, long already)
        {
            Match range = Regex.Match(response.Headers[HttpResponseHeader.ContentRange] ?? string.Empty, @"/(\d+)\s*$");
            if (range.Success)
            {
                return long.Parse(range.Groups[1].Value);
            }
            return response.ContentLength < 0 ? -1 : already + response.ContentLength;
        }
    }
}
