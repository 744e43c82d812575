using System;

namespace swhhl
{
    /// <summary>
    /// Event argument whose value can be replaced by a handler; toesu records whether that
    /// happened.
    /// </summary>
    internal class nnlvb<T0> : EventArgs
    {
        private T0 currentValue;
        private bool isChanged;

        public nnlvb(T0 newValue)
        {
            this.currentValue = newValue;
            // A freshly built argument starts unchanged even though it holds a value.
            this.toesu = false;
        }

        public bool toesu
        { get { return this.isChanged; } private set { this.isChanged = value; } }

        public T0 yqwla
        {
            get
            { return currentValue; }
            set
            {
                currentValue = value;
                this.yryec();
            }
        }
        
        /// <summary>
        /// Virtual so derived arguments can mark the change differently; the setter calls it after
        /// storing the value.
        /// </summary>
        public virtual void yryec()
        {
            this.toesu = true;
        }
    }
}
