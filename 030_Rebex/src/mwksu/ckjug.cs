/*
 * Holds script match results in a list-backed collection of ScriptMatchInfo that refuses null
 * items, adding a lookup by predicate and a membership test by script event.
 */
namespace mwksu {
    using System.Collections.Generic;
    using Rebex.TerminalEmulation;
    using System;
    using System.Collections;
    using System.Drawing;


    internal class ckjug : ICollection<ScriptMatchInfo> {
        private readonly List<ScriptMatchInfo> items;
        public int Count { get { return this.items.Count; } }
        public bool IsReadOnly { get { return false; } }



        internal ckjug() {
            this.items = new List<ScriptMatchInfo>();
        }



        /// <summary>
        /// Returns the first item the predicate accepts, or null when none does.
        /// </summary>
        public ScriptMatchInfo wodjd(Predicate<ScriptMatchInfo> match) {
            return this.items.Find(match);
        }
        
        

        public void Add(ScriptMatchInfo item) {
            if (item == null) {
                throw new ArgumentNullException("item");
            }
            this.items.Add(item);
        }



        public void Clear() {
            this.items.Clear();
        }
        


        /// <summary>
        /// Builds a probe carrying only the event, a default Point and null, so the result depends
        /// on ScriptMatchInfo's equality treating that probe as equal to a stored item.
        /// </summary>
        public bool epabj(ScriptEvent scriptEvent) {
            if (scriptEvent == null) {
                throw new ArgumentNullException("scriptEvent");
            }

            var info = new ScriptMatchInfo(scriptEvent, new Point(), null);
            return this.items.Contains(info);
        }



        public bool Contains(ScriptMatchInfo item) {
            if (item == null) {
                throw new ArgumentNullException("item");
            }

            return this.items.Contains(item);
        }



        public bool Remove(ScriptMatchInfo item) {
            if (item == null) {
                throw new ArgumentNullException("item");
            }

            return this.items.Remove(item);
        }



        /// <summary>
        /// These checks throw before any element is copied, so the array is never partly filled;
        /// for example 3 items at index 2 of a length-4 array fail because 2 + 3 &gt; 4.
        /// </summary>
        public void CopyTo(ScriptMatchInfo[] array, int arrayIndex) {
            if (array == null) {
                throw new ArgumentNullException("array", "Array is null.");
            }
            if (arrayIndex < 0) {
                throw new ArgumentOutOfRangeException("arrayIndex", "ArrayIndex is less than 0.");
            }
            if (arrayIndex + this.Count > array.Length) {
                throw new ArgumentException("The number of elements in the source System.Collections.Generic.ICollection<ScriptMatchInfo>" 
                    + "is greater than the available space from arrayIndex to the end of the destination" + "array.");
            }

            this.items.CopyTo(array, arrayIndex);
        }



        public IEnumerator<ScriptMatchInfo> GetEnumerator() {
            return this.items.GetEnumerator();
        }



        /// <summary>
        /// The non-generic enumerator forwards to the generic one, so both walk the same list.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() {
            return ((IEnumerable<ScriptMatchInfo>)this).GetEnumerator();
        }
    }
}
