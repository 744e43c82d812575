/*
 * Bundles a sender, a receiver and a handshake controller and closes them as one unit. The
 * constructor requires all three and accepts an optional extra disposable. Each getter first runs
 * the disposed check in rjity. Closing, through jocad or Dispose, goes through ipuvy, which closes
 * the parts one at a time in a fixed order and only then marks the object disposed.
 */
using System;
using Rebex;
using Rebex.Net;

namespace ityul
{
    internal class cbewh : acjei, IDisposable
    {
        private bool disposed;
        private readonly pqpgf sender;
        private readonly kjlll receiver;
        private readonly udzzr handshakeController;
        /// <summary>
        /// Optional and may be null; it is disposed only after the three parts have closed.
        /// </summary>
        private readonly IDisposable disposableCompletionTask;

        public cbewh(pqpgf sender, kjlll receiver, udzzr handshakeController, IDisposable disposableCompletionTask = null)
        {
            if ((object)sender == null)
            {
                throw new ArgumentNullException("sender");
            }

            if (receiver == null)
            {
                throw new ArgumentNullException("receiver");
            }

            if (handshakeController == null)
            {
                throw new ArgumentNullException("handshakeController");
            }

            this.sender = sender;
            this.receiver = receiver;
            this.handshakeController = handshakeController;
            this.disposableCompletionTask = disposableCompletionTask;
            disposed = false;
        }

        public pqpgf poyxb
        {
            get
            {
                rjity();

                return sender;
            }
        }

        public kjlll tjjox
        {
            get
            {
                rjity();

                return receiver;
            }
        }

        public udzzr bkhry
        {
            get
            {
                rjity();

                return handshakeController;
            }
        }

        public async yrpio jocad()
        {
            // Delegates to ipuvy, so a subclass that overrides ipuvy changes what closing does.
            await tmirz.zamqo(ipuvy(), false);
        }

        public void Dispose()
        {
            // Gives the synchronous IDisposable path the same asynchronous close, passing the
            // jocad task through the tmirz helpers.
            tmirz.ipwwg(jocad()).blhqj();
        }

        protected virtual async yrpio ipuvy()
        {
            // Each step awaits the previous one, so the receiver closes only after the sender has
            // finished. If a step throws, the later steps and the disposed flag are skipped.
            await tmirz.zamqo(((acjei)sender).jocad(), false);
            await tmirz.zamqo(((acjei)receiver).jocad(), false);
            await tmirz.zamqo(handshakeController.jocad(), false);

            if (disposableCompletionTask != null)
            {
                disposableCompletionTask.Dispose();
            }

            disposed = true;
        }

        protected virtual void rjity()
        {
            if (disposed)
            {
                // Passes the runtime type, so a subclass reports its own type rather than cbewh.
                xuizt.bcwqu(GetType());
            }
        }
    }
}
