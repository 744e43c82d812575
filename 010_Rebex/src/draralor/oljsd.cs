namespace draralor
{
    /// <summary>
    /// Wraps a value together with a flag that is cleared on creation and raised by <see cref="Cancel"/>.
    /// </summary>
    internal class oljsd<T0> : knoka<T0>
    {
        private bool flag;

        /// <summary>
        /// Initializes a new instance with the given value and a cleared flag.
        /// </summary>
        /// <param name="value"></param>
        public oljsd(T0 value)
            : base(value)
        {
            Canceled = false;
        }

        public bool Canceled
        {
            get { return flag; }
            private set { flag = value; }
        }

        public void Cancel()
        {
            Canceled = true;
        }
    }
}
