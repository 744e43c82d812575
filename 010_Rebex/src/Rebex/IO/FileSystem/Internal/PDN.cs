using System;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary> This class contains information about file system node. </summary>
    internal class PDN<T0> : EventArgs
    {
        #region fields

        private T0 _node;
        private bool _handled;
        
        #endregion

        #region constructors

        /// <summary> Creates new instance of <see cref="PDN&lt;T&gt;"/>. </summary>
        /// <param name="node">Node.</param>
        public PDN(T0 node)
        {
            _node = node;
            Handled = false;
        }

        #endregion

        #region properties

        public bool Handled
        {
            get { return _handled; }
            private set { _handled = value; }
        }

        /// <summary>
        /// Gets or sets node.
        /// </summary>
        public T0 Q
        {
            get { return _node; }
            set
            {
                _node = value;
                // Any assignment to Q counts as handling, even assigning the same node again.
                I();
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Virtual, so subclasses can add work when the event is marked handled.
        /// </summary>
        public virtual void I()
        {
            Handled = true;
        }

        #endregion
    }
}
