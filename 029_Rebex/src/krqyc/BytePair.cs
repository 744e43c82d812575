namespace krqyc {
    internal class BytePair {
        private qmrme<byte> first;
        private qmrme<byte> second;
        public BytePair(qmrme<byte> firstValue, qmrme<byte> secondValue) {
            // Only the first value is checked: when its vdlya flag is set, construction fails with
            // ArgumentNullException, while the second value is stored as given.
            if (firstValue.vdlya) {
                throw new System.ArgumentNullException(global::go.hd(44818));
            }
            First = firstValue;
            Second = secondValue;
        }
        public qmrme<byte> First {
            get {
                return first;
            }
            // The setters are private and only the constructor calls them, so a pair keeps its two
            // values once built.
            private set {
                first = value;
            }
        }
        public qmrme<byte> Second {
            get {
                return second;
            }
            private set {
                second = value;
            }
        }
        /// <summary>
        /// Each read casts a static member of iovic to qmrme&lt;byte&gt;; no pair is built.
        /// </summary>
        public static qmrme<byte> PredefinedFirst {
            get {
                return (qmrme<byte>)iovic.hhtei;
            }
        }
        public static qmrme<byte> PredefinedSecond {
            get {
                return (qmrme<byte>)iovic.xsjjw;
            }
        }
    }
}
