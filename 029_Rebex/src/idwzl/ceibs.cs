/*
 * Wraps an lgitt and forwards every member to that inner instance, casting it to mvxjd, whfyw or
 * eqhfj as each call needs, so a subclass overrides only the virtual members it wants to change.
 * gxqke is not virtual, so it always forwards. Dispose first runs the gwxeg hook with true and
 * then disposes the inner instance, so the wrapper owns the object passed to its constructor.
 */
using System;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace idwzl
{
    /// <summary>
    /// A base <see cref="T:idwzl.lgitt" /> implementations that must not modify a PSK provisioning behavior.
    /// </summary>
    internal abstract class ceibs : lgitt, mvxjd, whfyw, IDisposable, eqhfj
    {
        /// <summary>
        /// Set once by the constructor and never null; each forwarding call goes through it.
        /// </summary>
        private readonly lgitt inner;

        /// <summary>
        /// Initialize a new instance of the <see cref="T:idwzl.ceibs" /> class.
        /// </summary>
        /// <param name="serverPskServiceImpl">The instance of a <see cref="T:idwzl.lgitt" /> providing a native PSK behavior.</param>
        protected ceibs(lgitt serverPskServiceImpl)
        {
            if (serverPskServiceImpl == null)
            {
                throw new ArgumentNullException("serverPskServiceImpl");
            }

            inner = serverPskServiceImpl;
        }
        public virtual lvmhq elqov(ohjlb message, rhoes keyScheduleResult, hblmm transcript)
        {
            // The explicit interface casts throw InvalidCastException if the inner instance does
            // not implement that interface, so the wrapped object must implement all three of
            // whfyw, mvxjd and eqhfj.
            return ((whfyw)inner).elqov(message, keyScheduleResult, transcript);
        }

        public virtual gplik<gqeoo> cdgdb(gplik<lvmhq> candidates, supgy<byte> data, ijynx debugLogger)
        {
            return ((whfyw)inner).cdgdb(candidates, data, debugLogger);
        }

        public virtual lvmhq mvpmj(hblmm transcript, rhoes keyScheduleResult)
        {
            return ((mvxjd)inner).mvpmj(transcript, keyScheduleResult);
        }

        public virtual lvmhq wegac(hblmm transcript, rhoes keyScheduleResult, zfpun options)
        {
            return ((mvxjd)inner).wegac(transcript, keyScheduleResult, options);
        }

        public virtual kfstl<lvmhq> vrxed(supgy<byte> identity)
        {
            return ((mvxjd)inner).vrxed(identity);
        }

        public kfstl<lvmhq> gxqke(supgy<byte> identity)
        {
            return ((mvxjd)inner).gxqke(identity);
        }

        public virtual sdspc<Guid, lvmhq> mvfgi => inner.mvfgi;

        /// <summary>
        /// The subclass hook runs before the inner instance is disposed, so an override can still
        /// use the inner instance during cleanup.
        /// </summary>
        public void Dispose()
        {
            gwxeg(true);
            inner.Dispose();
        }

        protected virtual void gwxeg(bool disposing)
        {
        }

        public virtual void ujdqi(byte[] ticket, TlsSession session)
        {
            ((eqhfj)inner).ujdqi(ticket, session);
        }

        public virtual TlsSession jsmhy(byte[] ticket)
        {
            return ((eqhfj)inner).jsmhy(ticket);
        }
    }
}
