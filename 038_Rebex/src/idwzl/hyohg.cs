using prcvx = System.OperationCanceledException;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace idwzl
{
    /// <summary>
    /// Represents an <see cref="T:idwzl.uauzs"/> that can be used to observe cancellation requests, but not to initiate them.
    /// </summary>
    [DebuggerStepThrough]
    internal struct hyohg
    {
        /// <summary>
        /// A null source means the token can never be canceled, as with default(hyohg).
        /// </summary>
        private readonly uauzs source;

        internal hyohg(uauzs tokenSource)
        {
            source = tokenSource;
        }

        /// <summary>
        /// Returns an empty token.
        /// </summary>
        public static hyohg lndwu
        {
            // The empty token has a null source. It reports no cancellation and registrations on
            // it do nothing.
            get { return default(hyohg); }
        }

        /// <summary>
        /// Gets whether cancellation has been requested for this token.
        /// </summary>
        public bool uvmpd
        {
            get { return source != null && source.dvkbq; }
        }

        /// <summary>
        /// Returns whether this token is capable of being in the canceled state.
        /// </summary>
        /// <remarks>
        /// If CanBeCanceled returns false, it is guaranteed that the token will never transition into a canceled state,
        /// meaning that IsCancellationRequested will never return true.
        /// </remarks>
        public bool afhrr
        {
            get { return source != null; }
        }

        /// <summary>
        /// Registers a delegate that will be called when this token is canceled.
        /// </summary>
        /// <remarks>
        /// If this token is already in the canceled state, the
        /// delegate will be run immediately and synchronously.
        /// </remarks>
        public spnbm zzmuv(System.Action callback)
        {
            // On a token that cannot be canceled the callback is never stored or invoked, and a
            // default registration is returned. Disposing that registration does nothing.
            if (source != null)
            {
                return source.owenc(callback);
            }

            return default(spnbm);
        }

        /// <summary>
        /// Registers a delegate that will be called when this token is canceled.
        /// </summary>
        /// <param name="callback">The delegate to be executed when the <see cref="T:idwzl.hyohg"/> is canceled.</param>
        /// <param name="state">The state to pass to the <paramref name="callback"/> when the delegate is invoked.  This may be null.</param>
        /// <returns>The <see cref="T:idwzl.spnbm"/> instance that can
        /// be used to deregister the callback.</returns>
        /// <remarks>
        /// If this token is already in the canceled state, the
        /// delegate will be run immediately and synchronously.
        /// </remarks>
        public spnbm bgxvq(System.Action<object> callback, object state)
        {
            if (source != null)
            {
                return source.ebfnn(callback, state);
            }

            return default(spnbm);
        }

        /// <summary>
        /// Throws a <see cref="T:idwzl.prcvx"/> if this token has had cancellation requested.
        /// </summary>
        public void byhyr()
        {
            // Throws prcvx, which the method builders turn into a canceled task instead of a
            // faulted one.
            if (uvmpd)
            {
                throw new prcvx();
            }
        }
    }
}
