/*
 * Carries one incoming channel request to event handlers and lets a handler decide it exactly
 * once. Accept hands the request to the manager's rfsdg with a buffer size and returns the
 * resulting subgh. Reject hands it to ocpli, and Accepted records which of the two happened.
 */
#pragma warning disable U2U1016,U2U1018,U2U1019,U2U1020,U2U1021,U2U1035,U2U1036,U2U1037,U2U1038,U2U1039,U2U1040,U2U1041,U2U1042,U2U1043,U2U1044,U2U1045,U2U1046,U2U1047,U2U1048

namespace rnvax
{
    using System;

    public class ChannelRequestEventArgs : EventArgs
    {
        private zrpsv manager;
        private tdxhg request;

        public tdnbn Info { get; private set; }
        /// <summary>
        /// Null while undecided, true after Accept and false after Reject; once it is non-null, a
        /// second Accept or Reject throws.
        /// </summary>
        internal bool? Accepted { get; private set; }

        public subgh Accept()
        {
            return this.Accept(131072);
        }

        internal subgh Accept(int bufferSize)
        {
            if (this.Accepted.HasValue)
                throw new InvalidOperationException(global::ex.fm(1905));

            // Set before calling the manager, so the request already counts as decided if rfsdg
            // throws.
            this.Accepted = true;
            return this.manager.rfsdg(this.request, bufferSize);
        }

        public void Reject()
        {
            if (this.Accepted.HasValue)
                throw new InvalidOperationException(global::ex.fm(1905));

            this.Accepted = false;
            this.manager.ocpli(this.request);
        }

        internal ChannelRequestEventArgs(zrpsv manager, tdnbn info, tdxhg request)
        {
            this.manager = manager;
            this.Info = info;
            this.request = request;
        }
    }
}

#pragma warning restore U2U1016,U2U1018,U2U1019,U2U1020,U2U1021,U2U1035,U2U1036,U2U1037,U2U1038,U2U1039,U2U1040,U2U1041,U2U1042,U2U1043,U2U1044,U2U1045,U2U1046,U2U1047,U2U1048
