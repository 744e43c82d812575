namespace swhhl {
    /// <summary>
    /// Value wrapper with a one-way mark: the flag starts false and Cancel only ever sets it to
    /// true.
    /// </summary>
    internal class zfupr<T0> : nnlvb<T0> {
        private bool isMarked;

        public zfupr(T0 value) : base(value) {
            Canceled = false;
        }

        public bool Canceled {
            get {
                return isMarked;
            }

            private set {
                isMarked = value;
            }
        }

        public void Cancel() {
            Canceled = true;
        }
    }
}
