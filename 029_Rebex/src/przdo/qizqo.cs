using Rebex.Net.Tls13;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace przdo
{
    /// <summary>
    /// Record sequence numbers and usage limit of a traffic key.
    /// </summary>
    internal class qizqo : gzkgp, dircb, jokxq, zoxuq, IDisposable
    {
        /// <summary>
        /// Counts records sent under this key. It never wraps: oqaiz throws before it could go past
        /// ulong.MaxValue.
        /// </summary>
        private ulong sendSequence;
        private ulong receiveSequence;
        /// <summary>
        /// Completed once either counter reaches limitValue, so the owner knows the key has reached
        /// its usage limit.
        /// </summary>
        private afmuv<ekdns> keyCompletion;
        /// <summary>
        /// When true, this instance belongs to a CombinedKeys and its Dispose leaves keyCompletion
        /// alone.
        /// </summary>
        private bool combined;
        private ulong limitValue;

        /// <summary>
        /// Instance with all its properties set to 0. Only use this instance when never sent record to or received from remote.
        /// </summary>
        public static qizqo sbbpx => precompleted;

        /// <summary>
        /// Initializes a new instance of the <see cref="qizqo"/> class with no usage limit.
        /// </summary>
        public qizqo()
            : this(0, 0, ulong.MaxValue)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="qizqo"/> class with the specified usage limit.
        /// </summary>
        public qizqo(ulong limit)
            : this(0, 0, limit)
        {
        }

        /// <summary>
        /// Each instance gets its own completion source, so copies made through emxgh or ajjed
        /// never share limit signalling with the original.
        /// </summary>
        private qizqo(ulong send, ulong receive, ulong limit)
        {
            sendSequence = send;
            receiveSequence = receive;
            zlbor = limit;
            ihxbp = new afmuv<ekdns>();
            aezkz = false;
        }

        /// <summary>
        ///   <para>Gets sequence number for next written record.</para>
        ///   <para>To increment it, use the <see cref="oqaiz"/> method.</para>
        /// </summary>
        [SuppressMessage("Critical Code Smell", "S4275:Getters and setters should access the expected fields", Justification = "Single Interface.")]
        public virtual ulong ljqox => sendSequence;

        /// <summary>
        ///   <para>Gets sequence number for next read record.</para>
        ///   <para>To increment it, use the <see cref="umuil"/> method.</para>
        /// </summary>
        public virtual ulong bsktd => receiveSequence;

        /// <summary>
        /// Gets completion source for the key.
        /// </summary>
        protected afmuv<ekdns> ihxbp
        {
            get
            {
                return keyCompletion;
            }

            private set
            {
                keyCompletion = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is owned by a combined instance.
        /// </summary>
        protected bool aezkz
        {
            get
            {
                return combined;
            }

            private set
            {
                combined = value;
            }
        }

        [SuppressMessage("Critical Code Smell", "S4261:Methods should be named accurately", Justification = "Flag to mark Disposed.")]
        public void kfrvd()
        {
            // Clears the ownership mark so that a later Dispose cancels this instance's
            // completion. CombinedKeys calls it on its parts before it disposes them.
            aezkz = false;
        }

        /// <summary>
        /// Increments the send sequence number by one.
        /// </summary>
        /// <returns>
        /// The incremented send sequence number.
        /// </returns>
        public virtual ulong oqaiz()
        {
            // Checked before incrementing so the sequence number cannot wrap to 0. A repeated
            // sequence number would reuse a nonce under the same key.
            if (sendSequence == ulong.MaxValue)
            {
                throw new Tls13Exception(global::gp.he(57541));
            }

            sendSequence++;
            // Example: with a limit of 3, the third call returns 3 and completes the key task.
            // Further calls keep counting until ulong.MaxValue.
            if (sendSequence >= zlbor)
            {
                ihxbp.lvrod(ekdns.fqwal);
            }

            return sendSequence;
        }

        /// <summary>
        /// Increments the receive sequence number by one.
        /// </summary>
        /// <returns>
        /// The incremented receive sequence number.
        /// </returns>
        public virtual ulong umuil()
        {
            // Same overflow guard as oqaiz, applied to the receive counter.
            if (receiveSequence == ulong.MaxValue)
            {
                throw new Tls13Exception(global::gp.he(57541));
            }

            receiveSequence++;
            // Receive-side limit hit. The key task completes with avkgp here, where the send side
            // uses fqwal.
            if (receiveSequence >= zlbor)
            {
                ihxbp.lvrod(ekdns.avkgp);
            }

            return receiveSequence;
        }

        /// <summary>
        /// Gets maximum amount of records to be encoded or decoded using the current key.
        /// </summary>
        public virtual ulong zlbor
        {
            get
            {
                return limitValue;
            }

            private set
            {
                limitValue = value;
            }
        }

        /// <summary>
        /// Gets the task that completes when the usage limit of the key has been reached.
        /// </summary>
        public virtual Task<ekdns> zjofy => ihxbp.vhnpo;

        /// <inheritdoc />
        public override string ToString()
        {
            return roihn.dtqqj(global::gp.he(57382), ljqox, bsktd, zlbor);
        }

        /// <summary>
        /// Creates a copy of the connection state, optionally overriding one or more parameters.
        /// </summary>
        /// <param name="send">The new send sequence number, or <see langword="null"/> to keep the original value.</param>
        /// <param name="receive">The new receive sequence number, or <see langword="null"/> to keep the original value.</param>
        /// <param name="limit">The new value for the <see cref="zlbor"/> property, or <see langword="null"/> to keep the original value.</param>
        /// <returns>A new connection state with the specified overrides.</returns>
        public qizqo emxgh(ulong? send = null, ulong? receive = null, ulong? limit = null)
        {
            // The copy gets a fresh, uncompleted completion source and is not marked as owned,
            // whatever state the source instance is in.
            return new qizqo(send ?? sendSequence, receive ?? receiveSequence, limit ?? zlbor);
        }

        /// <summary>
        /// Marks this instance as owned and wraps it as the send half. The receive half is a new
        /// counter starting at 0 with the same limit.
        /// </summary>
        public virtual qizqo dkguv()
        {
            aezkz = true;
            return new CombinedKeys(this, null);
        }

        /// <summary>
        /// Mirror of dkguv: this instance becomes the receive half, and the send half is a new
        /// counter with the same limit.
        /// </summary>
        public virtual qizqo mbucd()
        {
            aezkz = true;
            return new CombinedKeys(null, this);
        }

        /// <summary>
        /// Copies the sequence numbers and the limit, but not the completion state.
        /// </summary>
        public virtual qizqo ajjed()
        {
            return emxgh(null, null, null);
        }

        /// <inheritdoc cref="IDisposable.Dispose" />
        public void Dispose()
        {
            imozf(true);
        }

        /// <summary>
        /// Cancels the key completion unless this instance is owned by a combined instance.
        /// </summary>
        /// <param name="disposing">True when called from <see cref="Dispose()"/>.</param>
        protected virtual void imozf(bool disposing)
        {
            // A completion that is already finished is left as it is. An owned instance is left
            // for the CombinedKeys that owns it to dispose.
            if (!aezkz && !ihxbp.vhnpo.IsCompleted)
            {
                ihxbp.kwvjw();
            }
        }

        // Pre-completed dummy key used in duplex mode.
        private static readonly qizqo precompleted = new PrecompletedKeys();

        /// <summary>
        /// Combines the send sequence of one instance with the receive sequence of another.
        /// </summary>
        private class CombinedKeys : qizqo
        {
            private readonly qizqo sendKeys;
            private readonly qizqo receiveKeys;
            private readonly afmuv<ekdns> completion;

            /// <summary>
            /// Initializes a new instance of the <see cref="CombinedKeys"/> class.
            /// </summary>
            public CombinedKeys(qizqo? send = null, qizqo? receive = null)
            {
                // At least one argument must be non-null. The missing half takes its limit from
                // the half that was given.
                sendKeys = send ?? new qizqo(receive!.zlbor);
                receiveKeys = receive ?? new qizqo(send!.zlbor);

                completion = new afmuv<ekdns>();
            }

            public override ulong ljqox => sendKeys.ljqox;

            public override ulong bsktd => receiveKeys.bsktd;

            public override ulong oqaiz()
            {
                // The combined task completes only when a half first reaches its limit during this
                // call. Halves that were already completed before the call do not trigger it.
                bool wasCompleted = sendKeys.zjofy.IsCompleted;
                ulong sequence = sendKeys.oqaiz();

                if (sendKeys.zjofy.IsCompleted && !wasCompleted)
                {
                    completion.lvrod(ekdns.fqwal);
                }

                return sequence;
            }

            public override ulong umuil()
            {
                bool wasCompleted = receiveKeys.zjofy.IsCompleted;
                ulong sequence = receiveKeys.umuil();

                if (receiveKeys.zjofy.IsCompleted && !wasCompleted)
                {
                    // A receive-side limit completes the combined task with avkgp, so callers
                    // can tell from the result which direction hit its limit.
                    completion.lvrod(ekdns.avkgp);
                }

                return sequence;
            }

            /// <summary>
            /// Only the send half's limit is reported, even if the receive half has a different
            /// limit.
            /// </summary>
            public override ulong zlbor => sendKeys.zlbor;

            public override qizqo ajjed()
            {
                // Each half is copied separately, and the copy is rebuilt as a new combined
                // instance with fresh completion sources.
                return new CombinedKeys(sendKeys.ajjed(), receiveKeys.ajjed());
            }

            public override Task<ekdns> zjofy => completion.vhnpo;

            protected override void imozf(bool disposing)
            {
                // A combined instance that is itself owned by another combined instance leaves
                // disposal to that owner.
                if (aezkz)
                {
                    return;
                }

                // Ownership marks are cleared first, so each half's Dispose cancels its own
                // completion.
                base.imozf(disposing);
                if (!completion.vhnpo.IsCompleted)
                {
                    completion.kwvjw();
                }

                receiveKeys.kfrvd();
                receiveKeys.Dispose();
                sendKeys.kfrvd();
                sendKeys.Dispose();
            }
        }

        /// <summary>
        /// A pre-completed dummy key used in duplex mode.
        /// </summary>
        private class PrecompletedKeys : qizqo
        {
            public override ulong ljqox => 0;

            public override ulong bsktd => 0;

            public override ulong oqaiz() => 0;

            public override ulong umuil() => 0;

            public override ulong zlbor => 0;

            /// <summary>
            /// The task is already completed with ujcii, so waiting on the key limit never blocks
            /// for this instance.
            /// </summary>
            public override Task<ekdns> zjofy => rlpyr.owezk<ekdns>(ekdns.ujcii);

            public override string ToString() => global::gp.he(57456);

            /// <summary>
            /// Returns itself without being marked as owned, so the shared static instance can be
            /// combined any number of times and is never disposed through a combination.
            /// </summary>
            public override qizqo dkguv() => this;

            public override qizqo mbucd() => this;

            public override qizqo ajjed() => base.ajjed();

            /// <inheritdoc />
            protected override void imozf(bool disposing)
            {
            }
        }
    }
}
