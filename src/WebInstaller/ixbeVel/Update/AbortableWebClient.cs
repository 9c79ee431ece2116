using System;
using System.Net;

namespace ixbeVel
{

    /// <summary>
    /// The WebClient UpdateFile reads SHA256SUMS with (DownloadData on a thread of its own): Abort ends that request at
    /// once, so that an update stopped while the list loads leaves no thread waiting for a silent server (the process
    /// would wait for it when the window closes).
    /// </summary>
    public sealed class AbortableWebClient : WebClient
    {
        private readonly object _sync = new object();
        private WebRequest _request;
        private bool _aborted;

        public void Abort()
        {
            lock (_sync)
            {
                _aborted = true;
                if (_request != null)
                {
                    _request.Abort();
                }
            }
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            lock (_sync)
            {
                _request = request;
                if (_aborted)
                {
                    request.Abort();
                }
            }
            return request;
        }
    }
}
