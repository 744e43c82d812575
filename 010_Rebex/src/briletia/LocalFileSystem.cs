/*
 * Wraps a local path as an ialfa provider by building a schema with tsekr.uuxhj and keeping its
 * issvn component. Root, rebinding and yjdgi all delegate to that component. The shorter
 * constructors fill in fvxia.mzpve and ucffi.kdxqq. Rebinding returns a separate eqpms wrapper and
 * does not change this instance.
 */
using briletia.ekyba;
using System.Collections.Generic;
using k = global::k;

namespace briletia
{
    public sealed class LocalFileSystem : ialfa
    {
        private readonly issvn innerFileSystem;

        // ReSharper disable once SuggestBaseTypeForParameter
        public LocalFileSystem(string localFileSystemPath, fvxia fileSystemType, ucffi settings)
        {
            // A null settings argument falls back to ucffi.kdxqq, so uuxhj never receives null
            // settings.
            settings = settings ?? ucffi.kdxqq;

            var fsSchema = tsekr.uuxhj(localFileSystemPath, fileSystemType, settings);
            innerFileSystem = fsSchema.voryu<issvn>();
            // Setting likgy links the inner file system back to this wrapper.
            innerFileSystem.likgy = this;
        }

        public LocalFileSystem(string localFileSystemPath, fvxia fileSystemType) : this(localFileSystemPath, fileSystemType,
            ucffi.kdxqq)
        {
        }

        public LocalFileSystem(string localFileSystemPath) : this(localFileSystemPath, fvxia.mzpve, ucffi.kdxqq)
        {
        }

        public LocalFileSystem(string localFileSystemPath, ucffi settings) : this(localFileSystemPath, fvxia.mzpve, settings)
        {
        }

        public zrkob Root => innerFileSystem.htfrq();

        public override ialfa bafad(vsxci newParent)
        {
            var rebound = innerFileSystem.vhoyg(newParent);
            // vhoyg runs immediately, and the Lazy only returns its already computed result.
            return new eqpms(new System.Lazy<issvn>(() => rebound));
        }

        internal override IEnumerable<mwerp> yjdgi()
        {
            yield return innerFileSystem;
        }
    }
}
