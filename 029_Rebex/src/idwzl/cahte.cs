/*
 * Value type that pairs a next handshake state (xdgzd) with its id, its xnuzd context and a
 * collection of bdvub entries. The id and context are read from the state once, in the
 * constructor. It can be built from the state alone (no entries), from raw messages that are each
 * wrapped in a bdvub, or from entries that are already built. Equality and the hash both cover all
 * four fields.
 */
using System;

namespace idwzl
{
    internal struct cahte : IEquatable<cahte>
    {
        private wdyns stateId;

        private xdgzd state;

        private gplik<bdvub> messages;

        private kfstl<rhoes> keyScheduleContext;

        public cahte(xdgzd nextState)
          : this(nextState, gyoea.qckhz<bdvub>())
        {
        }

        public cahte(xdgzd nextState, gplik<yrfrw> handshakeMessages)
        {
            if (nextState == null)
            {
                throw new ArgumentNullException(nameof(nextState));
            }

            this.state = nextState;
            this.stateId = nextState.onytu;
            this.keyScheduleContext = nextState.xnuzd;
            // When arngb is set, no entries are made. When ugpij is set, one entry is built from
            // oreul. Otherwise one entry is built per message, read through the indexer. Each
            // entry uses the default flags, so it owns neither its message nor the context.
            if (handshakeMessages.arngb)
            {
                this.messages = gyoea.qckhz<bdvub>();
            }
            else if (handshakeMessages.ugpij)
            {
                this.messages = new bdvub(handshakeMessages.oreul, nextState.xnuzd);
            }
            else
            {
                bdvub[] entries = new bdvub[handshakeMessages.dpitr];
                for (int i = 0; i < handshakeMessages.itptk.Length; i++)
                {
                    yrfrw message = handshakeMessages[i];
                    entries[i] = new bdvub(message, nextState.xnuzd);
                }

                this.messages = entries;
            }
        }

        /// <summary>
        /// Stores the given entries as they are, without wrapping or checking them.
        /// </summary>
        public cahte(xdgzd nextState, gplik<bdvub> messageEntries)
        {
            if (nextState == null)
            {
                throw new ArgumentNullException(nameof(nextState));
            }

            this.state = nextState;
            this.stateId = nextState.onytu;
            this.keyScheduleContext = nextState.xnuzd;
            this.messages = messageEntries;
        }

        public wdyns deytw
        {
            get => this.stateId;
        }

        public xdgzd yuvwr
        {
            get => this.state;
        }

        public gplik<bdvub> mypwt
        {
            get => this.messages;
        }

        public kfstl<rhoes> ofpmo
        {
            get => this.keyScheduleContext;
        }

        public bool Equals(cahte other)
        {
            // The state is compared with object.Equals, the entries with their own Equals, and the
            // context with wbbhd.
            return this.stateId == other.stateId && object.Equals(this.state, other.state) &&
                   this.messages.Equals(other.messages) && this.keyScheduleContext.wbbhd(other.keyScheduleContext);
        }

        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(null, obj))
            {
                return false;
            }

            return obj is cahte && this.Equals((cahte)obj);
        }

        public override int GetHashCode()
        {
            // Starts from the id, then for each field multiplies by 397 and XORs; a null state
            // adds 0. For example, id 2 with a state hash of 5 gives 2*397=794, and 794^5=799.
            int hash = (int)this.stateId;
            hash = (hash * 397) ^ (this.state != null ? this.state.GetHashCode() : 0);
            hash = (hash * 397) ^ this.messages.GetHashCode();
            hash = (hash * 397) ^ this.keyScheduleContext.GetHashCode();
            return hash;
        }

        public override string ToString()
        {
            // Only the state id is shown; the state, entries and context are left out.
            return buqhy.hzwmp("NextState: {0}", this.deytw);
        }
    }
}
