namespace aymjo
{
    /// <summary>
    /// Value holder that can be marked.
    /// </summary>
    internal class MarkableHolder<T> : ValueHolder<T>
    {
        private bool isMarked;

        /// <summary>
        /// Initializes a new unmarked holder for the given value.
        /// </summary>
        public MarkableHolder(T value)
            : base(value)
        {
            // Once marked, a holder cannot be unmarked, since the setter is private and only Mark
            // sets it.
            IsMarked = false;
        }

        /// <summary>
        /// Gets a value indicating whether the holder was marked.
        /// </summary>
        public bool IsMarked
        {
            get { return isMarked; }
            private set { isMarked = value; }
        }

        /// <summary>
        /// Marks the holder.
        /// </summary>
        public void Mark()
        {
            IsMarked = true;
        }
    }
}
