using briletia.ekyba;
using System.Collections.Generic;

namespace briletia
{
    /// <summary>
    /// An in-memory provider whose root can be given a name through the settings.
    /// </summary>
    public sealed class VirtualFileSystem : ialfa
    {
        private readonly issvn innerFileSystem;

        /// <summary>
        /// Initializes a new instance of the <see cref="VirtualFileSystem"/> class.
        /// </summary>
        public VirtualFileSystem() : this(ucffi.kdxqq)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VirtualFileSystem"/> class with specific settings.
        /// </summary>
        /// 
        /// <param name="settings">Options for the resulting <see cref="VirtualFileSystem"/>.<br/>
        /// When the settings specify a root name, the root is created with that name.</param>
        public VirtualFileSystem(ucffi settings)
        {
            settings = settings ?? ucffi.kdxqq;

            string rootName = settings.ueehp;
            // A null or empty root name creates the root with grmwn. Any other name is passed to
            // jlppk.
            innerFileSystem = string.IsNullOrEmpty(rootName) ? issvn.grmwn(settings) : issvn.jlppk(rootName, settings);
            // The inner file system keeps a back-reference to this provider. It must be set after
            // the inner file system is created.
            innerFileSystem.likgy = this;
        }

        public zrkob Root => innerFileSystem.htfrq();

        /// <summary>
        /// Returns a new provider bound under newParent. The Lazy wrapper only holds the
        /// already-created rebound file system.
        /// </summary>
        public override ialfa bafad(vsxci newParent)
        {
            var rebound = innerFileSystem.vhoyg(newParent);
            return new eqpms(new System.Lazy<issvn>(() => rebound));
        }

        internal override IEnumerable<mwerp> yjdgi()
        {
            yield return innerFileSystem;
        }
    }
}
