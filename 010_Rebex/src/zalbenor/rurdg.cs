using System;

namespace zalbenor
{
    /// <summary>
    /// Describes the virtual object's data that can be recovered after <see cref="T:ITFileSystem"/> has been unloaded.
    /// </summary>
    internal class rurdg : hwchh
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:FileSystemMemento"/> class with the
        /// specified original virtual object.
        /// </summary>
        /// <param name="original">The original virtual object.</param>
        internal rurdg(Tuple<bswza, xtsqy> original)
            : base()
        {
            // The original pair is mandatory; its path half may be null, which leaves the
            // extension path null.
            if (original == null)
            {
                throw new ArgumentNullException("original");
            }

            this.originalData = original;
            ofpxa = abzuf.jkvmh<otmvj>(original.Item1);
            extensionPath = original.Item2 == null ? null : original.Item2.qopbm();
        }

        /// <summary>
        /// Gets or sets the original virtual object to be saved as the memento.
        /// </summary>
        public otmvj ofpxa
        {
            get
            {
                return originalObject;
            }
            private set
            {
                originalObject = value;
            }
        }

        /// <summary>
        /// Gets or sets the object located in extension file system
        /// which will be associated with the original virtual object.
        /// </summary>
        public gbyuk mzuya
        {
            get
            {
                return extensionPath;
            }
            set
            {
                extensionPath = value;
                // Setting the path also calls moxvh, so changes are propagated rather than only
                // stored.
                moxvh();
            }
        }

        internal override yqmeu iaolm()
        {
            // Uses the current extension path, not the one given at construction, so a later set
            // of mzuya changes what is restored.
            return yqmeu.qcapc(Tuple.Create(originalData.Item1, mzuya == null ? null : mzuya.llwhp()));
        }

        private readonly Tuple<bswza, xtsqy> originalData;
        private gbyuk extensionPath;
        private otmvj originalObject;
    }
}
