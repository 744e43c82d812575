/*
 * An event argument that carries a name, a uywhd item and optional state. Event handlers set stop
 * or skip requests that subclasses read through protected properties.
 */
using System;

namespace kkyzm
{

    public class iwxbi : EventArgs
    {
        private readonly string name;
        public object gcfus
        {
            get
            {
                return this.state;
            }
        }
        public string igbqb
        {
            get
            {
                return this.name;
            }
        }
        public uywhd Item
        {
            get
            {
                return this.item;
            }
        }
        private readonly uywhd item;
        private bool skipRequested;
        private bool stopRequested;
        private object state;

        /// <summary>
        /// The stop and skip flags can only be set to true; nothing in this class clears them once
        /// a handler requests them.
        /// </summary>
        public void bgoaj()
        {
            this.stopRequested = true;
        }
        public void osxvd()
        {
            this.skipRequested = true;
        }
        protected bool qoodc
        {
            get
            {
                return this.stopRequested;
            }
        }
        protected bool twgzj
        {
            get
            {
                return this.skipRequested;
            }
        }
        /// <summary>
        /// The public constructor leaves the state null, so gcfus returns null for these instances.
        /// </summary>
        public iwxbi(string name, uywhd item)
        {
            this.name = name;
            this.item = item;
        }
        internal iwxbi(string name, uywhd item, object state)
        {
            this.name = name;
            this.item = item;
            this.state = state;
        }
    }
}
