using System;
using Rebex.Net.Servers;

namespace blqzs {
    /// <summary>
    /// Provides data for file server events that are associated
    /// with a potentially denied file access.
    /// </summary>
    public class AccessRequestEventArgs: EventArgs {
        /// <summary>
        /// The operation is fixed at construction; only the allowed flag changes.
        /// </summary>
        private readonly xnjcj session;
        private readonly prdtx client;
        private readonly vklbn path;
        private readonly FileSystemOperation operation;
        private readonly FileServerAction action;
        private bool allowed;

        /// <summary>
        /// Gets the caller (session) identity.
        /// </summary>
        public xnjcj Session { get { return session; } }

        /// <summary>
        /// Gets the "safe" path of the requested file or directory.
        /// </summary>
        public string Path { get { return path.pixyy; } }

        /// <summary>
        /// Gets the actual path of the requested file or directory.
        /// </summary>
        public string FullPath { get { return path.qhehp; } }

        /// <summary>
        /// Gets information about the client who made the request.
        /// May be null for a file server not using the client-server terminology.
        /// </summary>
        public prdtx Client { get { return client; } }

        internal bool IsAllowed { get { return allowed; } }

        /// <summary>
        /// Gets the file server action being evaluated.
        /// </summary>
        public FileServerAction Action { get { return action; } }

        /// <summary>
        /// Gets the operation to evaluate.
        /// </summary>
        public FileSystemOperation Operation { get { return operation; } }

        internal AccessRequestEventArgs(xnjcj session, prdtx client, vklbn path, FileSystemOperation operation, FileServerAction action) {
            this.session = session;
            this.client = client;
            this.path = path;
            // Access starts allowed, so a handler that does nothing permits the operation.
            this.allowed = true;
            this.operation = operation;
            this.action = action;
        }

        /// <summary>
        /// Confirms that the requested operation or operations are allowed.
        /// </summary>
        public void Allow() {
            this.allowed = true;
        }

        /// <summary>
        /// Confirms that the specified operation or operations (a combination of values) are allowed.
        /// The request is allowed only if every requested operation is among the specified ones.
        /// </summary>
        /// <param name="operations">A combination of operations.</param>
        public void Allow(FileSystemOperation operations) {
            // Allowed only if every requested bit is among the given operations; for example
            // requesting Read|Write with Allow(Read) leaves Write uncovered, so the result is
            // denied.
            this.allowed = (FileSystemOperation)(~(long)operations & (long)this.operation) == 0;
        }

        /// <summary>
        /// Rejects the requested operation or operations.
        /// </summary>
        public void Deny() {
            this.allowed = false;
        }

        /// <summary>
        /// Rejects the specified operation or operations (a combination of values).
        /// </summary>
        /// <param name="operations">A combination of operations.</param>
        public void Deny(FileSystemOperation operations) {
            // Denied if any requested bit is among the given operations; otherwise the flag
            // becomes true, which overrides an earlier Deny.
            this.allowed = (operations & this.operation) == 0;
        }
    }
}
