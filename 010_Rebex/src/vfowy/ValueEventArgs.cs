/*
 * Carries a value to event handlers and records whether one of them replaced it: assigning Value,
 * or calling MarkChanged directly, sets IsChanged, and nothing resets it.
 */
namespace vfowy
{
    using System;

    internal class ValueEventArgs<T> : EventArgs
    {
        private T value;
        /// <summary>
        /// Set by MarkChanged; never cleared once set.
        /// </summary>
        private bool changed;

        public ValueEventArgs(T value)
        {
            // Writes the field, not the Value property, so the value passed in is not counted as a
            // change.
            this.value = value;
            this.IsChanged = false;
        }

        public bool IsChanged
        {
            get
            { 
                return this.changed; 
            }

            private set
            {
                this.changed = value;
            }
        }

        public T Value
        {
            get
            { 
                return this.value;
            }

            set
            { 
                this.value = value;
                this.MarkChanged(); 
            }
        }

        public virtual void MarkChanged()
        {
            this.IsChanged = true;
        }
    }
}
