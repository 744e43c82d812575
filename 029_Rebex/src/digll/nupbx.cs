/*
 * Event arguments carrying a raw line, its parsed ztyix item and optional user state. Handlers can
 * set two one-way flags: ihhpe sets ignored and pzdil sets aborted. Derived classes read these
 * through umfae and vyxql.
 */
using System;

namespace digll
{
    [Serializable]
    public class nupbx : EventArgs
    {
        private bool aborted;

        private bool ignored;

        private readonly string rawLine;

        private readonly ztyix item;

        private object userState;

        public object vpmck => this.userState;

        public string wrvyk => this.rawLine;

        public ztyix Item => this.item;

        public void ihhpe()
        {
            this.ignored = true;
        }

        public void pzdil()
        {
            this.aborted = true;
        }

        protected bool umfae => this.ignored;

        protected bool vyxql => this.aborted;

        /// <summary>
        /// The public constructor leaves the user state null.
        /// </summary>
        public nupbx(string rawLine, ztyix item)
        {
            this.rawLine = rawLine;
            this.item = item;
        }

        internal nupbx(string rawLine, ztyix item, object userState)
        {
            this.rawLine = rawLine;
            this.item = item;
            this.userState = userState;
        }
    }
}
