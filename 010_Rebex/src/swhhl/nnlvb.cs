using System;

namespace swhhl
{
    /// <summary>
    /// Event argument whose value can be replaced by a handler; IsChanged records whether that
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
            this.IsChanged = false;
        }

        public bool IsChanged
        { get { return this.isChanged; } private set { this.isChanged = value; } }

        public T0 Value
        {
            get
            { return currentValue; }
            set
            {
                currentValue = value;
                this.MarkChanged();
            }
        }
        
        /// <summary>
        /// Virtual so derived arguments can mark the change differently; the setter calls it after
        /// storing the value.
        /// </summary>
        public virtual void MarkChanged()
        {
            this.IsChanged = true;
        }
    }
}
