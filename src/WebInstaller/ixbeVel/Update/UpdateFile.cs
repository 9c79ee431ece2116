/*
 * Keeps a downloaded update package in step with the SHA-256 checksum published beside it on the
 * server, and reports progress and results through events. Start reads the published value from a
 * SHA256SUMS index in the package's URL folder and the value saved in a .sha256 file next to the
 * target. It then accepts an existing file, resumes a .part download, or deletes old data and
 * downloads afresh. FileDownloader writes into the .part file, and its completion handler hashes
 * that part before renaming it to the target. Verify later runs a FileChecker against a reference
 * checksum file, and outcomes are forwarded through the public events and recorded in Telemetry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Text;
using System.Threading;
using A;

namespace ixbeVel
{

    /// <summary>
    /// Each instance is bound to one package and one target path chosen by its constructor.
    /// </summary>
    public sealed class UpdateFile : IDisposable
    {
        /// <summary>
        /// True while a FileDownloader is running. It is set when a download starts and cleared by
        /// Cancel or by the download completion handler, and Start returns at once while it is set.
        /// </summary>
        private bool _inuse;
        /// <summary>
        /// Set only when an existing file's computed hash matches the published one; Progress
        /// reports 100 from it when no download is running.
        /// </summary>
        private bool _up_to_date;
        /// <summary>
        /// Full path of the finished file. The download is written to this path plus .part, and the
        /// saved checksum to this path plus .sha256.
        /// </summary>
        private string _target_filename;
        private Version _version;
        /// <summary>
        /// Checksum read from the .sha256 sidecar. StartFreshDownload writes the published value
        /// there before each fresh download, so a match means an interrupted .part was started for
        /// the same published checksum.
        /// </summary>
        private string _local_sha;
        /// <summary>
        /// Published checksum from SHA256SUMS. It is read only while still empty, and stays empty
        /// when the index could not be read or had no line for the file.
        /// </summary>
        private string _remote_sha;
        /// <summary>
        /// Last percentage reported by the downloader; reset to 0 when the download ends.
        /// </summary>
        private int _download_percentage;
        /// <summary>
        /// Client used only to fetch the SHA256SUMS index; the package itself is fetched by
        /// FileDownloader.
        /// </summary>
        private WebClient _file_downloader_client;
        private UpdatePackage _package;
        private FileDownloader _file_downloader;
        private FileChecker _file_verifier;
        private Telemetry _flight_recorder;
        /// <summary>
        /// Timing entry opened only by a fresh download, so a resumed download can leave it null;
        /// the completion handler checks for that before ending it.
        /// </summary>
        private TimingEntry _cp_file_downloader_timing_val;
        private TimingEntry _cp_file_verifier_timing_val;
        /// <summary>
        /// Backing delegates for the public events below. The accessors update them with
        /// compare-and-swap, and the On methods read them once.
        /// </summary>
        private ProgressChangedEventHandler _cp_ProgressChanged;
        private AsyncCompletedEventHandler _cp_Completed;
        private AsyncCompletedEventHandler _cp_Download_Aborted;
        private ShaComputingCompletedEventHandler _cp_SHA_Computation_Completed;
        private AsyncCompletedEventHandler _cp_Verification_Completed;
        private AsyncCompletedEventHandler _cp_File_Creation_Completed;

        /// <summary>
        /// Uses the given target path as is, with a new WebClient.
        /// </summary>
        public UpdateFile(UpdatePackage package, Telemetry flightRecorder, string targetFilename)
        {
            _package = package;
            _version = package.Version;
            _target_filename = targetFilename;
            _inuse = false;
            _up_to_date = false;
            _local_sha = string.Empty;
            _remote_sha = string.Empty;
            _flight_recorder = flightRecorder;
            SetWebClient(new WebClient());
        }

        /// <summary>
        /// Derives the target from the last URL segment: for a URL ending in /files/setup.exe, the
        /// target is setup.exe inside Utils.DownloadFolder.
        /// </summary>
        public UpdateFile(UpdatePackage package, Telemetry flightRecorder)
        {
            _package = package;
            _version = package.Version;
            string[] url_parts = package.Url.Split(new char[] { '/' });
            _target_filename = Path.Combine(Utils.DownloadFolder, url_parts[url_parts.Length - 1]);
            _inuse = false;
            _up_to_date = false;
            _local_sha = string.Empty;
            _remote_sha = string.Empty;
            _flight_recorder = flightRecorder;
            SetWebClient(new WebClient());
        }

        /// <summary>
        /// Accepts a caller-supplied WebClient for the checksum fetch; SetWebClient still replaces
        /// its cache policy.
        /// </summary>
        public UpdateFile(UpdatePackage package, Telemetry flightRecorder, WebClient client, string targetFilename)
        {
            _package = package;
            _version = package.Version;
            _target_filename = targetFilename;
            _inuse = false;
            _up_to_date = false;
            _local_sha = string.Empty;
            _remote_sha = string.Empty;
            _flight_recorder = flightRecorder;
            SetWebClient(client);
        }

        /// <summary>
        /// While downloading, returns the last reported percentage; otherwise returns 100 only if
        /// an existing file was confirmed current. After a successful download it reads 0, because
        /// completion clears _inuse and resets the percentage while _up_to_date stays false.
        /// </summary>
        public int Progress
        {
            get
            {
                if (!_inuse)
                {
                    return _up_to_date ? 100 : 0;
                }
                return _download_percentage;
            }
        }

        /// <summary>
        /// Downloader speed truncated to int, or 0 before any downloader has been created; the last
        /// downloader stays referenced after it finishes.
        /// </summary>
        public int DownloadSpeed
        {
            get
            {
                if (_file_downloader != null)
                {
                    return (int)_file_downloader.Speed;
                }
                return 0;
            }
        }

        /// <summary>
        /// Decides whether to accept, resume or restart the file, and does nothing while a download
        /// is running. Both checksums are read only while their fields are empty, so later calls
        /// reuse the values found by the first.
        /// </summary>
        public void Start()
        {
            if (_inuse)
            {
                return;
            }
            if (_remote_sha == string.Empty)
            {
                // The index sits beside the package: dropping the last segment of a/b/setup.exe
                // and appending the index name gives a/b/SHA256SUMS.
                List<string> url_parts = new List<string>(_package.Url.Split(new char[] { '/' }));
                url_parts.RemoveAt(url_parts.Count - 1);
                string sha_index_url = string.Join("/", url_parts) + "/SHA256SUMS";
                _remote_sha = ReadPublishedChecksum(sha_index_url);
            }
            if (_local_sha == string.Empty)
            {
                _local_sha = ReadStoredChecksum(_target_filename + ".sha256");
            }
            // Returning after the existing-file branch keeps the missing-file branch from also
            // starting a download.
            if (File.Exists(_target_filename))
            {
                Utils.Log("Update file " + _target_filename + " found");
                CompareChecksumOfExistingFile();
                return;
            }
            Utils.Log("Update file " + _target_filename + " not found");
            CompareChecksumOfMissingFile();
        }

        /// <summary>
        /// A matching stored checksum only shows that the file was fetched for the current
        /// published value; the file itself is still hashed before it is accepted.
        /// </summary>
        private void CompareChecksumOfExistingFile()
        {
            if (_local_sha == _remote_sha)
            {
                Utils.Log("Stored checksum matches the published checksum");
                VerifyExistingFile();
                return;
            }
            Utils.Log("Stored checksum differs from the published checksum, downloading update file");
            StartFreshDownload();
        }

        /// <summary>
        /// Hashes the whole file synchronously on the calling thread. When the hash equals the
        /// published value, it raises Completed directly without starting any download.
        /// </summary>
        private void VerifyExistingFile()
        {
            if (Utils.ComputeFileSha256(_target_filename) == _remote_sha)
            {
                Utils.Log("Update file is up to date");
                _up_to_date = true;
                _flight_recorder.WriteEvent(Telemetry.EventCategory.UPDATE, Telemetry.EventAction.UPDATE_FILE_UP_TO_DATE, WizardView.WizPanel.UpdateWizardForm);
                OnCompleted(new AsyncCompletedEventArgs(null, false, null));
                return;
            }
            Utils.Log("Update file checksum does not match, downloading update file");
            StartFreshDownload();
        }

        /// <summary>
        /// Discards any finished file and partial download, then records the published checksum in
        /// the sidecar before downloading.
        /// </summary>
        private void StartFreshDownload()
        {
            if (File.Exists(_target_filename))
            {
                File.Delete(_target_filename);
            }
            if (File.Exists(_target_filename + ".part"))
            {
                File.Delete(_target_filename + ".part");
            }
            // Writing the sidecar before the download is what lets CompareChecksumOfMissingFile
            // recognise the .part left by an interrupted run of this same download.
            File.WriteAllText(_target_filename + ".sha256", _remote_sha);
            _file_downloader = new FileDownloader(new Uri(_package.Url), _target_filename + ".part");
            _file_downloader.Completed += new AsyncCompletedEventHandler(AsyncCompletedEvent_Download);
            _file_downloader.ProgressChanged += new ProgressChangedEventHandler(OnDownloadProgressChanged);
            Utils.Log("Starting download of update file");
            // _inuse is set only after Start returns here. The timing entry opened below is the
            // one the completion handler later ends.
            _file_downloader.Start();
            _inuse = true;
            _flight_recorder.WriteEvent(Telemetry.EventCategory.UPDATE, Telemetry.EventAction.UPDATE_FILE_DOWNLOAD_START, WizardView.WizPanel.UpdateWizardForm);
            _cp_file_downloader_timing_val = _flight_recorder.StartTimingEvent(Telemetry.TimingCategory.UPDATE_FILE_DOWNLOAD);
        }

        /// <summary>
        /// With no finished file, a stored checksum equal to the published one means any .part was
        /// begun for the same published value, so that part is kept rather than deleted.
        /// </summary>
        private void CompareChecksumOfMissingFile()
        {
            if (_local_sha == _remote_sha)
            {
                Utils.Log("Stored checksum matches the published checksum");
                StartDownload();
                return;
            }
            Utils.Log("Stored checksum differs from the published checksum, starting new download");
            StartFreshDownload();
        }

        /// <summary>
        /// Unlike StartFreshDownload, leaves the .part file and the sidecar in place and opens no
        /// timing entry; FileDownloader is pointed at the same .part path.
        /// </summary>
        private void StartDownload()
        {
            _file_downloader = new FileDownloader(new Uri(_package.Url), _target_filename + ".part");
            _file_downloader.Completed += new AsyncCompletedEventHandler(AsyncCompletedEvent_Download);
            _file_downloader.ProgressChanged += new ProgressChangedEventHandler(OnDownloadProgressChanged);
            Utils.Log("Continuing download of update file");
            _inuse = true;
            _file_downloader.Start();
            _flight_recorder.WriteEvent(Telemetry.EventCategory.UPDATE, Telemetry.EventAction.UPDATE_FILE_DOWNLOAD_START, WizardView.WizPanel.UpdateWizardForm);
        }

        /// <summary>
        /// Asks the downloader to stop and clears _inuse at once. If the downloader then raises
        /// Completed with Cancelled set, the handler below raises Download_Aborted.
        /// </summary>
        public void Cancel()
        {
            if (_inuse)
            {
                Utils.Log("Cancelling download of update file");
                _file_downloader.Cancel();
                _inuse = false;
            }
        }

        /// <summary>
        /// Checks the finished file against reference_&lt;Language&gt;.sha256 asynchronously, with
        /// results arriving through the four FileChecker events wired here. An exception thrown
        /// during setup is reported synchronously through Verification_Completed with the error
        /// set, so callers see the same event in both cases.
        /// </summary>
        public void Verify()
        {
            try
            {
                Utils.Log("Starting verification of " + _target_filename + " with reference " + _package.Language + ".sha256");
                _file_verifier = new FileChecker();
                _file_verifier.ShaComputingCompleted += new ShaComputingCompletedEventHandler(OnShaComputingCompleted);
                _file_verifier.ProgressChanged += new ProgressChangedEventHandler(OnVerificationProgressChanged);
                _file_verifier.Completed += new AsyncCompletedEventHandler(AsyncCompletedEvent_Verification);
                _file_verifier.FileCreationCompleted += new AsyncCompletedEventHandler(AsyncCompletedEvent_FileCreation);
                // Timing is opened before CheckAsync so that the verification completion handler
                // has an entry to end.
                _cp_file_verifier_timing_val = _flight_recorder.StartTimingEvent(Telemetry.TimingCategory.UPDATE_FILE_VERIFICATION);
                _file_verifier.CheckAsync(_target_filename, "reference_" + _package.Language + ".sha256");
                _flight_recorder.WriteEvent(Telemetry.EventCategory.UPDATE, Telemetry.EventAction.UPDATE_FILE_VERIFICATION_START, WizardView.WizPanel.UpdateWizardForm);
            }
            catch (Exception error)
            {
                Utils.Log("Unable to verify " + _target_filename + ": " + error.Message);
                _flight_recorder.WriteEvent(Telemetry.EventCategory.UPDATE, Telemetry.EventAction.UPDATE_FILE_VERIFICATION_ERROR, WizardView.WizPanel.UpdateWizardForm);
                OnVerificationCompleted(new AsyncCompletedEventArgs(error, false, null));
            }
        }

        /// <summary>
        /// The no-cache, no-store policy sends each checksum fetch to the server instead of a local
        /// cache, so a newly published SHA256SUMS is picked up.
        /// </summary>
        private void SetWebClient(WebClient client)
        {
            _file_downloader_client = client;
            _file_downloader_client.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
        }

        /// <summary>
        /// Runs when the downloader finishes in any way, and clears the running state first.
        /// Cancellation and transport errors are passed to Download_Aborted as received. A part
        /// whose hash differs from the published value is deleted and reported as an
        /// InvalidDataException. Only a matching part is renamed to the target and reported through
        /// Completed.
        /// </summary>
        private void AsyncCompletedEvent_Download(Object sender, AsyncCompletedEventArgs e)
        {
            _inuse = false;
            _download_percentage = 0;
            if (e.Cancelled)
            {
                Utils.Log("Download of update file cancelled");
                _flight_recorder.WriteEvent(Telemetry.EventCategory.UPDATE, Telemetry.EventAction.UPDATE_FILE_DOWNLOAD_CANCELLED, WizardView.WizPanel.UpdateWizardForm);
                OnDownloadAborted(e);
            }
            else if (e.Error != null)
            {
                Utils.Log("Download of update file failed");
                _flight_recorder.WriteEvent(Telemetry.EventCategory.UPDATE, Telemetry.EventAction.UPDATE_FILE_DOWNLOAD_ERROR, WizardView.WizPanel.UpdateWizardForm);
                OnDownloadAborted(e);
            }
            else if (!MatchesPublishedChecksum(_target_filename + ".part"))
            {
                Utils.Log("Checksum of downloaded update file does not match the published checksum");
                if (File.Exists(_target_filename + ".part"))
                {
                    File.Delete(_target_filename + ".part");
                }
                _flight_recorder.WriteEvent(Telemetry.EventCategory.UPDATE, Telemetry.EventAction.UPDATE_FILE_DOWNLOAD_ERROR, WizardView.WizPanel.UpdateWizardForm);
                // Passes on the downloader's UserState so subscribers can still correlate the
                // failure.
                OnDownloadAborted(new AsyncCompletedEventArgs(new InvalidDataException("Checksum of downloaded update file does not match the published checksum"), false, e.UserState));
            }
            else
            {
                Utils.Log("Update file created successfully");
                // File.Move throws if the target exists. StartFreshDownload deletes any target,
                // and the resume path runs only when no target existed at Start.
                File.Move(_target_filename + ".part", _target_filename);
                _flight_recorder.WriteEvent(Telemetry.EventCategory.UPDATE, Telemetry.EventAction.UPDATE_FILE_DOWNLOAD_COMPLETE, WizardView.WizPanel.UpdateWizardForm);
                if (_cp_file_downloader_timing_val != null)
                {
                    _flight_recorder.EndTimingEvent(_cp_file_downloader_timing_val);
                }
                OnCompleted(e);
            }
            // Removing with new delegate instances works because delegate equality compares target
            // and method. This detaches the instance from the finished downloader.
            _file_downloader.Completed -= new AsyncCompletedEventHandler(AsyncCompletedEvent_Download);
            _file_downloader.ProgressChanged -= new ProgressChangedEventHandler(OnDownloadProgressChanged);
        }

        /// <summary>
        /// Returns false when no published checksum is known or the file is missing, so a download
        /// is not accepted without a value to compare. The hex comparison ignores case.
        /// </summary>
        private bool MatchesPublishedChecksum(string fileName)
        {
            if (string.IsNullOrEmpty(_remote_sha) || !File.Exists(fileName))
            {
                return false;
            }
            return StringComparer.OrdinalIgnoreCase.Equals(Utils.ComputeFileSha256(fileName), _remote_sha);
        }

        /// <summary>
        /// Stores the percentage for the Progress property before forwarding the event.
        /// </summary>
        private void OnDownloadProgressChanged(Object sender, ProgressChangedEventArgs e)
        {
            _download_percentage = e.ProgressPercentage;
            OnProgressChanged(e);
        }

        /// <summary>
        /// Verification progress goes through the same ProgressChanged event but is not stored, so
        /// Progress keeps reporting download state.
        /// </summary>
        private void OnVerificationProgressChanged(Object sender, ProgressChangedEventArgs e)
        {
            OnProgressChanged(e);
        }

        /// <summary>
        /// FileChecker reports its result as a string. Only "OK", in any letter case, is recorded
        /// as valid, and the event is forwarded either way.
        /// </summary>
        private void OnShaComputingCompleted(Object sender, ShaComputingCompletedEventArgs e)
        {
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Result, "OK"))
            {
                _flight_recorder.WriteEvent(Telemetry.EventCategory.UPDATE, Telemetry.EventAction.UPDATE_FILE_SHA_VALID, WizardView.WizPanel.UpdateWizardForm);
            }
            else
            {
                _flight_recorder.WriteEvent(Telemetry.EventCategory.UPDATE, Telemetry.EventAction.UPDATE_FILE_SHA_INVALID, WizardView.WizPanel.UpdateWizardForm);
            }
            OnSHAComputationCompleted(e);
        }

        /// <summary>
        /// Ends the timing opened in Verify, then forwards the result with any error it carries.
        /// </summary>
        private void AsyncCompletedEvent_Verification(Object sender, AsyncCompletedEventArgs e)
        {
            _flight_recorder.WriteEvent(Telemetry.EventCategory.UPDATE, Telemetry.EventAction.UPDATE_FILE_VERIFICATION_COMPLETE, WizardView.WizPanel.UpdateWizardForm);
            _flight_recorder.EndTimingEvent(_cp_file_verifier_timing_val);
            OnVerificationCompleted(e);
        }

        /// <summary>
        /// Records telemetry and forwards FileChecker's file-creation result unchanged.
        /// </summary>
        private void AsyncCompletedEvent_FileCreation(Object sender, AsyncCompletedEventArgs e)
        {
            _flight_recorder.WriteEvent(Telemetry.EventCategory.UPDATE, Telemetry.EventAction.UPDATE_FILE_CREATION_COMPLETE, WizardView.WizPanel.UpdateWizardForm);
            OnFileCreationCompleted(e);
        }

        #region "Events"

        // Asynchronous events
        public event ProgressChangedEventHandler ProgressChanged
        {
            // Lock-free subscribe: combines the new handler with a snapshot of the field and swaps
            // it in only if the field still holds that snapshot. Otherwise it retries with the
            // value CompareExchange returned, so concurrent adds and removes are not lost.
            add
            {
                ProgressChangedEventHandler handler = _cp_ProgressChanged;
                ProgressChangedEventHandler original;
                ProgressChangedEventHandler newHandler;
                do
                {
                    original = handler;
                    newHandler = (ProgressChangedEventHandler)Delegate.Combine(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _cp_ProgressChanged, newHandler, original);
                } while (handler != original);
            }
            // Removal uses the same retry loop; removing a handler that is not subscribed leaves
            // the list unchanged.
            remove
            {
                ProgressChangedEventHandler handler = _cp_ProgressChanged;
                ProgressChangedEventHandler original;
                ProgressChangedEventHandler newHandler;
                do
                {
                    original = handler;
                    newHandler = (ProgressChangedEventHandler)Delegate.Remove(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _cp_ProgressChanged, newHandler, original);
                } while (handler != original);
            }
        }

        /// <summary>
        /// Same compare-and-swap accessors as ProgressChanged. Raised after a verified download or
        /// when an existing file proves current.
        /// </summary>
        public event AsyncCompletedEventHandler Completed
        {
            add
            {
                AsyncCompletedEventHandler handler = _cp_Completed;
                AsyncCompletedEventHandler original;
                AsyncCompletedEventHandler newHandler;
                do
                {
                    original = handler;
                    newHandler = (AsyncCompletedEventHandler)Delegate.Combine(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _cp_Completed, newHandler, original);
                } while (handler != original);
            }
            remove
            {
                AsyncCompletedEventHandler handler = _cp_Completed;
                AsyncCompletedEventHandler original;
                AsyncCompletedEventHandler newHandler;
                do
                {
                    original = handler;
                    newHandler = (AsyncCompletedEventHandler)Delegate.Remove(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _cp_Completed, newHandler, original);
                } while (handler != original);
            }
        }

        /// <summary>
        /// Raised for cancellation, a transport error, or a checksum mismatch in the downloaded
        /// part.
        /// </summary>
        public event AsyncCompletedEventHandler Download_Aborted
        {
            add
            {
                AsyncCompletedEventHandler handler = _cp_Download_Aborted;
                AsyncCompletedEventHandler original;
                AsyncCompletedEventHandler newHandler;
                do
                {
                    original = handler;
                    newHandler = (AsyncCompletedEventHandler)Delegate.Combine(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _cp_Download_Aborted, newHandler, original);
                } while (handler != original);
            }
            remove
            {
                AsyncCompletedEventHandler handler = _cp_Download_Aborted;
                AsyncCompletedEventHandler original;
                AsyncCompletedEventHandler newHandler;
                do
                {
                    original = handler;
                    newHandler = (AsyncCompletedEventHandler)Delegate.Remove(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _cp_Download_Aborted, newHandler, original);
                } while (handler != original);
            }
        }

        /// <summary>
        /// Forwarded from FileChecker after telemetry records whether its result was OK.
        /// </summary>
        public event ShaComputingCompletedEventHandler SHA_Computation_Completed
        {
            add
            {
                ShaComputingCompletedEventHandler handler = _cp_SHA_Computation_Completed;
                ShaComputingCompletedEventHandler original;
                ShaComputingCompletedEventHandler newHandler;
                do
                {
                    original = handler;
                    newHandler = (ShaComputingCompletedEventHandler)Delegate.Combine(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _cp_SHA_Computation_Completed, newHandler, original);
                } while (handler != original);
            }
            remove
            {
                ShaComputingCompletedEventHandler handler = _cp_SHA_Computation_Completed;
                ShaComputingCompletedEventHandler original;
                ShaComputingCompletedEventHandler newHandler;
                do
                {
                    original = handler;
                    newHandler = (ShaComputingCompletedEventHandler)Delegate.Remove(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _cp_SHA_Computation_Completed, newHandler, original);
                } while (handler != original);
            }
        }

        /// <summary>
        /// Raised by FileChecker's completion, or synchronously by Verify when setup throws.
        /// </summary>
        public event AsyncCompletedEventHandler Verification_Completed
        {
            add
            {
                AsyncCompletedEventHandler handler = _cp_Verification_Completed;
                AsyncCompletedEventHandler original;
                AsyncCompletedEventHandler newHandler;
                do
                {
                    original = handler;
                    newHandler = (AsyncCompletedEventHandler)Delegate.Combine(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _cp_Verification_Completed, newHandler, original);
                } while (handler != original);
            }
            remove
            {
                AsyncCompletedEventHandler handler = _cp_Verification_Completed;
                AsyncCompletedEventHandler original;
                AsyncCompletedEventHandler newHandler;
                do
                {
                    original = handler;
                    newHandler = (AsyncCompletedEventHandler)Delegate.Remove(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _cp_Verification_Completed, newHandler, original);
                } while (handler != original);
            }
        }

        /// <summary>
        /// Forwarded from FileChecker's FileCreationCompleted event.
        /// </summary>
        public event AsyncCompletedEventHandler File_Creation_Completed
        {
            add
            {
                AsyncCompletedEventHandler handler = _cp_File_Creation_Completed;
                AsyncCompletedEventHandler original;
                AsyncCompletedEventHandler newHandler;
                do
                {
                    original = handler;
                    newHandler = (AsyncCompletedEventHandler)Delegate.Combine(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _cp_File_Creation_Completed, newHandler, original);
                } while (handler != original);
            }
            remove
            {
                AsyncCompletedEventHandler handler = _cp_File_Creation_Completed;
                AsyncCompletedEventHandler original;
                AsyncCompletedEventHandler newHandler;
                do
                {
                    original = handler;
                    newHandler = (AsyncCompletedEventHandler)Delegate.Remove(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _cp_File_Creation_Completed, newHandler, original);
                } while (handler != original);
            }
        }

        /// <summary>
        /// The null-conditional reads the field once, so an unsubscribe on another thread between
        /// the check and the call cannot cause a null invocation. Handlers run on whichever thread
        /// raised the inner event.
        /// </summary>
        protected void OnProgressChanged(ProgressChangedEventArgs e)
        {
            _cp_ProgressChanged?.Invoke(this, e);
        }

        protected void OnCompleted(AsyncCompletedEventArgs e)
        {
            _cp_Completed?.Invoke(this, e);
        }

        protected void OnDownloadAborted(AsyncCompletedEventArgs e)
        {
            _cp_Download_Aborted?.Invoke(this, e);
        }

        protected void OnSHAComputationCompleted(ShaComputingCompletedEventArgs e)
        {
            _cp_SHA_Computation_Completed?.Invoke(this, e);
        }

        protected void OnVerificationCompleted(AsyncCompletedEventArgs e)
        {
            _cp_Verification_Completed?.Invoke(this, e);
        }

        protected void OnFileCreationCompleted(AsyncCompletedEventArgs e)
        {
            _cp_File_Creation_Completed?.Invoke(this, e);
        }
        #endregion

        /// <summary>
        /// Cancels a running download and does nothing when idle.
        /// </summary>
        public void Dispose()
        {
            if (_inuse)
            {
                Cancel();
            }
        }

        /// <summary>
        /// Downloads the checksum index and returns the checksum listed for the package's file
        /// name. It returns an empty string on failure, on timeout, or when no line matches. The
        /// blocking download runs on a worker thread while this thread pumps Windows messages, so a
        /// UI caller stays responsive during the wait.
        /// </summary>
        private string ReadPublishedChecksum(string remoteFilename)
        {
            string[] url_parts = _package.Url.Split(new char[] { '/' });
            // This local shadows the field and holds only the last URL segment, the bare file name
            // that index lines carry.
            string _target_filename = url_parts[url_parts.Length - 1];
            int seconds_elapsed = 0;
            byte[] file_data = new byte[0];
            bool download_completed = false;
            bool download_failed = false;
            try
            {
                Utils.SetSecurityProtocol();
                download_completed = false;
                download_failed = false;
                file_data = new byte[0];
                seconds_elapsed = 0;
                // This header is cleared again once the fetch ends.
                _file_downloader_client.Headers.Add("user-agent", "imRecovery");

                // A WinForms timer ticks only while messages are pumped, which the DoEvents calls
                // below provide; each tick adds one second.
                System.Windows.Forms.Timer watchdog_timer = new System.Windows.Forms.Timer();
                watchdog_timer.Interval = 1000;
                watchdog_timer.Tick += (timer_sender, timer_args) => seconds_elapsed++;
                Thread thread = new Thread(() =>
                {
                    try
                    {
                        file_data = _file_downloader_client.DownloadData(remoteFilename);
                        download_completed = true;
                    }
                    catch (Exception error)
                    {
                        download_failed = true;
                        // Telemetry receives at most the first 200 characters of the message,
                        // while the log gets all of it.
                        _flight_recorder.WriteEvent(Telemetry.BuildLogEntry("Download of remote file failed. " + error.Message.Substring(0, ((error.Message.Length >= 200) ? 200 : error.Message.Length))), true);
                        Utils.Log("Download of remote file failed: " + error.Message);
                    }
                });
                thread.Start();
                watchdog_timer.Start();
                // Exits when the worker sets download_completed. Once the worker has failed, or
                // more than 30 ticks have passed, the loop gives up instead: it empties the data,
                // aborts the worker and waits for it, and sets download_completed so the loop
                // ends.
                while (download_completed == false)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(100);
                    // With 100 ms sleeps this check runs about ten times per tick. The timeout
                    // fires on the 31st tick, because a count of 30 still passes.
                    if ((download_failed == false) && (seconds_elapsed <= 30))
                    {
                        continue;
                    }
                    watchdog_timer.Stop();
                    download_completed = true;
                    // Emptied data leaves nothing to parse, so a timeout or failure yields an
                    // empty checksum.
                    file_data = new byte[0];
                    thread.Abort();
                    while (thread.IsAlive)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                // Joining and timer cleanup run on both the success path and the abort path.
                thread.Join();
                watchdog_timer.Stop();
                watchdog_timer.Dispose();
                _file_downloader_client.Headers.Clear();
                // The client is disposed after this first fetch.
                _file_downloader_client.Dispose();

                // Each index line is expected to hold a checksum, two spaces, then a file name.
                // For the line HASH  setup.exe the split gives HASH and setup.exe, and HASH is
                // returned when the package file is setup.exe.
                using (StringReader reader = new StringReader(Encoding.UTF8.GetString(file_data)))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string target_file_from_repo = line;
                        string[] repo_index = target_file_from_repo.Split(new string[] { "  " }, StringSplitOptions.None);
                        // Compares the last piece, ignoring case. A line without the separator is
                        // compared whole, so it matches only if it is exactly the file name.
                        if (StringComparer.OrdinalIgnoreCase.Equals(repo_index[repo_index.Length - 1], _target_filename))
                        {
                            return repo_index[0];
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // Any exception here yields an empty checksum, the same result as a missing entry;
                // the message is cut to 200 characters for telemetry.
                _flight_recorder.WriteEvent(Telemetry.BuildLogEntry("Unable to connect to remote file. " + error.Message.Substring(0, ((error.Message.Length < 200) ? error.Message.Length : 200))), true);
                Utils.Log("Unable to read remote checksum list: " + error.Message);
                return string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the sidecar's full text untrimmed, which equals _remote_sha exactly because
        /// StartFreshDownload writes it with WriteAllText. A missing or unreadable file gives an
        /// empty string.
        /// </summary>
        private string ReadStoredChecksum(string fileName)
        {
            try
            {
                using (StreamReader reader = new StreamReader(fileName))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception error)
            {
                Utils.Log("Unable to read stored checksum: " + error.Message);
                return string.Empty;
            }
        }

    }
}
