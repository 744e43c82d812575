/*
 * Value pairing the next handshake state with the messages produced for it and that state's key
 * material (hdfpj), snapshotting the state's type tag and keys at construction. Raw xfdmg messages
 * are wrapped in hgtsg objects that share the state's key material and own neither it nor the
 * message. Equality covers all four fields.
 */
using System;
using Rebex.Net;

namespace axqwa
{
    internal struct jugcv : IEquatable<jugcv>
    {
        [mnult]
        private dkrhg stateType;

        [mnult]
        private jdtbc state;

        [mnult]
        private agoon<hgtsg> messages;

        [mnult]
        private ugmod<nyoey> keyMaterial;

        /// <summary>
        /// No messages: uses the empty collection from ldpxn.igotl.
        /// </summary>
        public jugcv(jdtbc nextState) : this(nextState, ldpxn.igotl<hgtsg>())
        {
        }

        public jugcv(jdtbc nextState, agoon<xfdmg> handshakeMessages)
        {
            if (nextState == null)
            {
                throw new ArgumentNullException(nameof(nextState));
            }
            state = nextState;
            stateType = nextState.akslq;
            keyMaterial = nextState.hdfpj;
            // Three cases: sfanf yields the empty collection, lbxnx wraps only fflqz, otherwise
            // every element is wrapped into an array of bnntg slots.
            if (handshakeMessages.sfanf)
            {
                messages = ldpxn.igotl<hgtsg>();
            }
            else if (handshakeMessages.lbxnx)
            {
                messages = (agoon<hgtsg>) new hgtsg(handshakeMessages.fflqz, nextState.hdfpj);
            }
            else
            {
                var wrapped = new hgtsg[handshakeMessages.bnntg];
                for (var i = 0; i < handshakeMessages.iisww.Length; i++)
                {
                    var message = handshakeMessages[i];
                    wrapped[i] = new hgtsg(message, nextState.hdfpj);
                }
                messages = (agoon<hgtsg>) wrapped;
            }
        }

        /// <summary>
        /// Takes already wrapped messages as given, so their ownership flags are whatever the
        /// caller set.
        /// </summary>
        public jugcv(jdtbc nextState, agoon<hgtsg> wrappedMessages)
        {
            if (nextState == null)
            {
                throw new ArgumentNullException(nameof(nextState));
            }
            state = nextState;
            stateType = nextState.akslq;
            keyMaterial = nextState.hdfpj;
            messages = wrappedMessages;
        }

        public dkrhg qfajn => stateType;

        public jdtbc jwken => state;

        public agoon<hgtsg> vvsaj => messages;

        public ugmod<nyoey> lmujm => keyMaterial;

        public bool Equals(jugcv other)
        {
            return stateType == other.stateType 
                && Equals(state, other.state)
                && messages.Equals(other.messages)
                && keyMaterial.nqzrm(other.keyMaterial);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            return obj is jugcv && Equals((jugcv) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplication binds before xor; with stateType 2 and state hash 5, 2 * 397 =
                // 794 and 794 ^ 5 = 799, and unchecked lets later products wrap instead of
                // throwing.
                var hash = (int) stateType * 397 ^ (state != null ? state.GetHashCode() : 0);
                hash = (hash * 397) ^ messages.GetHashCode();
                return (hash * 397) ^ keyMaterial.GetHashCode();
            }
        }

        /// <summary>
        /// Reports only the state type, not messages or keys.
        /// </summary>
        public override string ToString()
        {
            return kmhqr.zqksg("NextState: {0}", qfajn);
        }
    }
}
