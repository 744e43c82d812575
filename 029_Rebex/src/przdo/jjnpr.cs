namespace przdo {
    /// <summary>
    /// Pairs a method kind with an optional source stream; equality and hashing look only at the
    /// method kind, so two values with different sources still count as equal.
    /// </summary>
    internal struct jjnpr : System.IEquatable<jjnpr> {
        
        [xueel]
        private krgyz<hrwgf> source;
        
        [xueel]
        private nqscu method;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="jjnpr"/> structure.
        /// </summary>
        public jjnpr(hrwgf item) {
            // The method kind is taken from the item itself, so it always agrees with the source
            // held.
            source = (krgyz<hrwgf>)item;
            method = item.rzgvt.dlbsh;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="jjnpr"/> structure.
        /// </summary>
        public jjnpr(nqscu kind) {
            // No source is held here; only the kind is recorded.
            source = krgyz<hrwgf>.snfsr;
            method = kind;
        }
        
        public nqscu zfbyq {
            get { return method; }
        }
        
        public krgyz<hrwgf> vyodo {
            get { return source; }
        }    
        
        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        public bool Equals(jjnpr other) {
            // The source is left out of the comparison on purpose, so dictionary and set lookups
            // are keyed by method kind alone.
            return System.Collections.Generic.EqualityComparer<nqscu>.Default.Equals(method, other.method);
        }
        
        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj is null) return false;
            if (!(obj is jjnpr)) return false;
            return Equals((jjnpr)obj);
        }
        
        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode() {
            return System.Collections.Generic.EqualityComparer<nqscu>.Default.GetHashCode(method);
        }    
    }
}
