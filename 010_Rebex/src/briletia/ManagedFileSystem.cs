using briletia.ekyba;

using System.Collections.Generic;

namespace briletia
{
    /// <summary>
    /// A provider that can also copy, move and delete entries, including across providers.
    /// </summary>
    public sealed class ManagedFileSystem : ialfa
    {
        private readonly issvn innerFileSystem;

        public zrkob Root => innerFileSystem.htfrq();

        /// <summary>
        /// Initializes a new instance of the <see cref="ManagedFileSystem"/> class.
        /// </summary>
        public ManagedFileSystem() : this(ucffi.kdxqq)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ManagedFileSystem"/> class with specific settings.
        /// </summary>
        /// <param name="settings">
        /// Options for the resulting <see cref="ManagedFileSystem"/>.<br/>
        /// </param>
        public ManagedFileSystem(ucffi settings)
        {
            // settings = null means default configuration
            settings = settings ?? ucffi.kdxqq;

            innerFileSystem = issvn.wnpeb(settings);

            // Reads obowu only for the side effect of the getter, and it runs before the owner is
            // assigned. Removing this line skips that step.
            _ = innerFileSystem.obowu;
            innerFileSystem.likgy = this;
        }

        /// <summary>
        /// Rebinding returns a new provider object, and this instance stays unchanged.
        /// </summary>
        public override ialfa bafad(vsxci newParent)
        {
            var rebound = innerFileSystem.vhoyg(newParent);
            return new eqpms(new System.Lazy<issvn>(() => rebound));
        }

        /// <summary>
        /// Exposes the single inner file system so that base-class operations can reach it.
        /// </summary>
        internal override IEnumerable<mwerp> yjdgi()
        {
            yield return innerFileSystem;
        }
        
        /// <summary>
        /// Copies the entry at the specified path to a destination path in the specified target file system provider.
        /// </summary>
        /// 
        /// <param name="sourcePath">The source file system path.</param>
        /// <param name="targetProvider">The target file system provider.</param>
        /// <param name="destinationPath">The destination file system path.</param>
        /// <returns>Newly created copy.</returns>
        public zrkob CopyTo(vsxci sourcePath, ialfa targetProvider,
            vsxci destinationPath)
        {
            // The copy can go to a different provider. The work is handed to tsekr along with this
            // provider as the source.
            return tsekr.gvcpd(this, sourcePath, targetProvider, destinationPath);
        }

        /// <summary>
        /// Copies the entry at the specified path into the specified target directory.
        /// </summary>
        public zrkob CopyTo(vsxci sourcePath,
            zrkob targetDirectory)
        {
            // Copies into an existing directory node instead of going through a provider and path.
            return tsekr.tsntm(this, sourcePath, targetDirectory);
        }
        /// <summary>
        /// Moves the entry at the specified path to the specified target file system provider.
        /// </summary>
        /// 
        /// <param name="sourcePath">The source file system path.</param>
        /// <param name="targetProvider">The target file system provider.</param>
        /// <returns>Newly created entry.</returns>
        public zrkob MoveTo(vsxci sourcePath, ialfa targetProvider)
        {
            // Moves the entry to another provider. The returned node is the new entry, not the
            // original one.
            return tsekr.ystci(this, sourcePath, targetProvider);
        }
        /// <summary>Deletes the specified entry.</summary>
        public void DeleteNode(zrkob node)
        {
            // Deletes a node given directly, so no path has to be looked up.
            tsekr.yiwhj(this, node);
        }
        /// <summary>
        /// Deletes the entry at the specified path.
        /// </summary>
        /// 
        /// <param name="sourcePath">The target entry given by virtual path.</param>
        public void DeletePath(vsxci sourcePath)
        {
            // Deletes by virtual path. The path is resolved in tsekr against this provider.
            tsekr.liahi(this, sourcePath);
        }
    }
}
