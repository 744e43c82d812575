using System;
using System.Collections.Generic;

namespace zalbenor
{
    /// <summary>
    /// Represents an offline file system.
    /// </summary>
    public sealed class hxdug : pldmw
    {
        private readonly cywyr root;

        /// <summary>
        /// Initializes a new instance of the <see cref="hxdug"/> class.
        /// </summary>
        /// <param name="uri">The URI of the offline file system.</param>
        /// <param name="openMode">The open mode of the offline file system.</param>
        /// <param name="options">The options of the offline file system.</param>
        /// <exception cref="NotSupportedException">
        /// The specified <paramref name="uri"/> is not a supported.</exception>
        public hxdug(string uri, mvlpa openMode, eudhq options)
        {
            // A null options argument falls back to the same default the shorter constructors
            // pass, so all four overloads open identically.
            options ??= eudhq.rqlmu;
            var opened = ecaor.vhvor(uri, openMode, options);

            // The opened object must be a cywyr; iygvg<cywyr> receives it as a jqfjp, so any other
            // opener result fails here rather than on a later path call.
            root = ((jqfjp)opened).iygvg<cywyr>();
            // Links the storage back to this file system before any path is resolved through root.
            root.mxkkb = this;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="hxdug"/> class.
        /// </summary>
        /// <param name="uri">The URI of the offline file system.</param>
        /// <param name="openMode">The open mode of the offline file system.</param>
        /// <exception cref="NotSupportedException">
        /// The specified <paramref name="uri"/> is not a supported.</exception>
        public hxdug(string uri, mvlpa openMode)
            : this(uri, openMode, eudhq.rqlmu)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="hxdug"/> class.
        /// </summary>
        /// <param name="uri">The URI of the offline file system.</param>
        /// <exception cref="NotSupportedException">
        /// The specified <paramref name="uri"/> is not a supported.</exception>
        public hxdug(string uri)
            : this(uri, mvlpa.tanww, eudhq.rqlmu)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="hxdug"/> class.
        /// </summary>
        /// <param name="uri">The URI of the offline file system.</param>
        /// <param name="options">The options of the offline file system.</param>
        /// <exception cref="NotSupportedException">
        /// The specified <paramref name="uri"/> is not a supported.</exception>
        public hxdug(string uri, eudhq options)
            : this(uri, mvlpa.tanww, options)
        {
        }

        /// <summary>
        /// Gets the file system offline storage.
        /// </summary>
        public qrtix vqdso => root.rmszk();

        /// <inheritdoc />
        public override pldmw srcgv(gbyuk path)
        {
            // Plain resolution never follows mount points.
            return nkqvc(path, false);
        }

        /// <inheritdoc />
        public override pldmw nkqvc(gbyuk path, bool followMountPoints)
        {
            var target = root.qimqd(path);
            if (followMountPoints)
            {
                // Runs only when mount points are requested; without it the view stays on target
                // as resolved by qimqd.
                target = znwed.qwihb(target.eriot, target);
            }

            // Hands over the target that was already resolved; the Lazy only wraps it and does no
            // resolving of its own.
            return new gkptl(new System.Lazy<cywyr>(() => target));
        }

        internal override IEnumerable<jqfjp> qhqoz()
        {
            // This file system rests on a single storage, so exactly one item is listed.
            yield return root;
        }
    }
}
