/*
 * Tracks one request message and its handler until the request is finished. Complete stores the
 * response's values and sets the finished flag together under one lock. MarkCompleted sets only
 * the flag. IsCompleted reads the flag under that same lock.
 */
#nullable enable

using Rebex.Security.Cryptography;

namespace Rebex.Net.Ssh.Internal
{
    internal class PendingRequest
    {
        private readonly object syncRoot;
        private readonly RequestMessage request;
        private readonly RequestHandler handler;
        private bool completed;
        /// <summary>
        /// Stays null until Complete runs. MarkCompleted never assigns it.
        /// </summary>
        private object[] results;

        public bool IsCompleted
        {
            get
            {
                lock (this.syncRoot)
                    return this.completed;
            }
        }

        public object[] Results => this.results;

        public RequestMessage Request => this.request;

        public RequestHandler Handler => this.handler;
        
        public PendingRequest(RequestMessage request, RequestHandler handler)
        {
            this.syncRoot = new object();
            this.request = request;
            this.handler = handler;
        }

        public void Complete(ResponseMessage response)
        {
            lock (this.syncRoot)
            {
                this.results = response.Values;
                this.completed = true;
            }
        }

        /// <summary>
        /// Finishes the request without storing any values, so Results keeps whatever it already
        /// held, which is null if Complete never ran.
        /// </summary>
        public void MarkCompleted()
        {
            lock (this.syncRoot)
                this.completed = true;
        }
    }
}
