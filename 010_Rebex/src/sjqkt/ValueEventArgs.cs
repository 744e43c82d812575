/*
 * Event arguments carrying a value that handlers may replace. Assigning Value or calling
 * MarkChanged sets IsChanged, which the constructor leaves false, so whoever raised the event can
 * tell whether any handler changed it.
 */
using System;

namespace sjqkt {
    internal class ValueEventArgs<T> : EventArgs {

        private T value;

        private bool changed;

        public ValueEventArgs(T value) {
            this.value = value;
            this.IsChanged = false;
        }

        public bool IsChanged {
            get {
                return changed;
            }
            private set {
                changed = value;
            }
        }

        public T Value {
            get {
                return value;
            }
            set {
                this.value = value;
                MarkChanged();
            }
        }

        public virtual void MarkChanged() {
            IsChanged = true;
        }
    }
}
