namespace przdo {
    /// <summary>
    /// Pairs a message with its channels and the keys taken from the message, so the keys stay
    /// fixed even if the message changes later.
    /// </summary>
    internal struct qpxjr : System.IEquatable<qpxjr> {
        
        [xueel]
        private zmjuz messageType;
        
        [xueel]
        private bttvl message;
        
        [xueel]
        private vtjyj<brsti> channels;
        
        [xueel]
        private krgyz<yhxoa> nextKeys;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="przdo.qpxjr" /> structure with an empty sequence of channels.
        /// </summary>
        public qpxjr(bttvl message) : this(message, itbpu.tkvce<brsti>()) { }        
        
        /// <summary>
        /// Initializes a new instance of the <see cref="przdo.qpxjr" /> structure.
        /// </summary>
        public qpxjr(bttvl message, vtjyj<hrwgf> streams) {
    if (message == null) { throw new System.ArgumentNullException(global::gp.he(37731)); }

    this.messageType = message.yypnh;

    this.message = message;

    this.nextKeys = message.kehoy;

    // An empty input gives an empty channel list instead of null.
    if (streams.wxjwy) {
        this.channels = itbpu.tkvce<brsti>();

        return;
    }

    // A single stream gets one channel without looping over the whole set.
    if (streams.qtlus) {
        this.channels = new brsti[]{
            new brsti(streams.xuzjr, message.kehoy)
        };

        return;
    }

    // Each channel is built with the message's keys and does not own them or its stream, so
    // disposing a channel frees neither.
    brsti[] items = new brsti[streams.kigir];
    for (int i = 0; i < streams.kigir; i++) {
        items[i] = new brsti(streams[i], message.kehoy);
    }

    this.channels = items;}
        
        /// <summary>
        /// Initializes a new instance of the <see cref="przdo.qpxjr" /> structure.
        /// </summary>
        public qpxjr(bttvl message, vtjyj<brsti> channels) {
    if (message == null) { throw new System.ArgumentNullException(global::gp.he(37731)); }

    this.messageType = message.yypnh;

    this.message = message;

    this.nextKeys = message.kehoy;

    this.channels = channels;}
        
        public zmjuz nonfu {
            get { return this.messageType; }
        }

        public bttvl lucaa {
            get { return this.message; }
        }

        public vtjyj<brsti> aooxt {
            get { return this.channels; }
        }

        public krgyz<yhxoa> uiwvn {
            get { return this.nextKeys; }
        }
        
        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        public bool Equals(qpxjr other) {
            // Channels are compared with their own Equals, and keys with rxwpg.
            return this.messageType == other.messageType && System.Object.Equals(this.message, other.message) && this.channels.Equals(other.channels) && this.nextKeys.rxwpg(other.nextKeys);        }
        
        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj is null) return false;
            if (!(obj is qpxjr)) return false;
            return Equals((qpxjr)obj);
        }
        
        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode() {
            // Combines the four fields with the multiplier 397, matching the fields used by
            // Equals; overflow wraps, since the project default is unchecked.
            return (((int)this.messageType * 397 ^ (this.message != null ? this.message.GetHashCode() : 0)) * 397 ^ this.channels.GetHashCode()) * 397 ^ this.nextKeys.GetHashCode();
        }
        
        /// <summary>
        /// Returns a human-readable description of this instance.
        /// </summary>
        public override string ToString() {
            // Only the message type appears in the text.
            return roihn.ihwnc(global::gp.he(37749), this.nonfu);
        }    
    }
}
