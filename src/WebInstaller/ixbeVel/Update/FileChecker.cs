using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace ixbeVel
{

    public delegate void ShaComputingCompletedEventHandler(object sender, ShaComputingCompletedEventArgs e);

    public sealed class ShaComputingCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly string _result;

        public ShaComputingCompletedEventArgs(string result, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
            _result = result;
        }

        /// <summary>
        /// "OK" when the file matches its reference; otherwise what went wrong.
        /// </summary>
        public string Result
        {
            get { return _result; }
        }
    }

    /// <summary>
    /// Checks a file against a reference file holding its SHA-256 (hex). The hash is computed on a background thread
    /// and the events are raised on that thread: a WinForms caller marshals them to its UI thread.
    /// When the reference file does not exist yet, it is created from the computed hash. A relative reference path is
    /// taken from the folder of the checked file (the download folder, which the user can write), not the current one.
    /// </summary>
    public sealed class FileChecker
    {
        private const int BufferSize = 64 * 1024;

        public event ShaComputingCompletedEventHandler ShaComputingCompleted;

        public event ProgressChangedEventHandler ProgressChanged;

        public event AsyncCompletedEventHandler Completed;

        /// <summary>
        /// Raised after Completed when the reference file was written.
        /// </summary>
        public event AsyncCompletedEventHandler FileCreationCompleted;

        public void CheckAsync(string file, string referenceFile)
        {
            if (!Path.IsPathRooted(referenceFile))
            {
                referenceFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file)), referenceFile);
            }
            Thread thread = new Thread(() => Check(file, referenceFile));
            thread.IsBackground = true;
            thread.Name = "FileChecker";
            thread.Start();
        }

        private void Check(string file, string referenceFile)
        {
            string result;
            Exception error = null;
            bool created = false;
            try
            {
                string hash = ComputeSha256(file);
                if (File.Exists(referenceFile))
                {
                    string reference = File.ReadAllText(referenceFile).Trim();
                    result = StringComparer.OrdinalIgnoreCase.Equals(hash, reference) ? "OK" : "SHA-256 of " + file + " does not match " + referenceFile;
                }
                else
                {
                    File.WriteAllText(referenceFile, hash);
                    created = true;
                    result = "OK";
                }
            }
            catch (Exception e)
            {
                error = e;
                result = "Unable to check " + file + ": " + e.Message;
            }
            ShaComputingCompleted?.Invoke(this, new ShaComputingCompletedEventArgs(result, error, false, null));
            Completed?.Invoke(this, new AsyncCompletedEventArgs(error, false, null));
            if (created)
            {
                FileCreationCompleted?.Invoke(this, new AsyncCompletedEventArgs(null, false, null));
            }
        }

        private string ComputeSha256(string file)
        {
            using (SHA256 sha = SHA256.Create())
            using (FileStream input = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                byte[] buffer = new byte[BufferSize];
                long done = 0;
                int reported = -1;
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    sha.TransformBlock(buffer, 0, read, null, 0);
                    done += read;
                    int percentage = input.Length > 0 ? (int)(done * 100 / input.Length) : 100;
                    if (percentage != reported)
                    {
                        reported = percentage;
                        ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(percentage, null));
                    }
                }
                sha.TransformFinalBlock(buffer, 0, 0);
                StringBuilder hex = new StringBuilder();
                foreach (byte b in sha.Hash)
                {
                    hex.Append(b.ToString("x2"));
                }
                return hex.ToString();
            }
        }
    }
}
