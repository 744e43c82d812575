using System;

namespace sjqkt {
    /// <summary>
    /// Event data whose value can be replaced by a handler; the flag records whether that happened.
    /// </summary>
    internal class dkkfz<T> : EventArgs {

        private T value;

        private bool changed;

        public dkkfz(T value) {
            this.value = value;
            this.uzryh = false;
        }

        public bool uzryh {
            get {
                return changed;
            }
            private set {
                changed = value;
            }
        }

        public T irjol {
            get {
                return value;
            }
            // Any assignment marks the value changed, even when the new value equals the old one.
            set {
                this.value = value;
                ryzze();
            }
        }

        public virtual void ryzze() {
            uzryh = true;
        }
    }
}
