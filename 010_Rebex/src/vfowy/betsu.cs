namespace vfowy
{
    using System;

    internal class betsu<T> : EventArgs
    {
        private T value;
        /// <summary>
        /// Set by nkcir; never cleared once set.
        /// </summary>
        private bool changed;

        public betsu(T value)
        {
            this.value = value;
            this.fwepr = false;
        }

        public bool fwepr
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

        public T xkdws
        {
            get
            { 
                return this.value;
            }

            // Any assignment marks the value as changed, even when it is equal to the current one.
            set
            { 
                this.value = value;
                this.nkcir(); 
            }
        }

        /// <summary>
        /// Virtual, so subclasses can react when the value is replaced.
        /// </summary>
        public virtual void nkcir()
        {
            this.fwepr = true;
        }
    }
}
