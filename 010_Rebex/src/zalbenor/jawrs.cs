using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace zalbenor
{
    /// <summary>
    /// Provides a base class for file system providers whose virtual directories are stored in {@link TFileSystemProvider}
    /// and all the others {@link TFileSystemProvider}s.
    /// Supports the mounting and unmounting functionality.
    /// </summary>
    /// <remarks>
    /// Mounting and unmounting is the most common functionality of {@link TFileSystemProvider}s which allows
    /// associating another {@link TFileSystemProvider} with the wanted directory. Unmounting does not perform an actual
    /// removal of the wanted directory and together with mounting acts as an overlay only.
    /// To utilize this functionality, inherit this class, rather than one of the common {@link TFileSystemProvider}s.
    /// If {@link TFileSystemProvider}'s virtual functionality is not needed and just {@link TFileSystemProvider}'s files and
    /// directories are about to be used, use the common {@link TFileSystemProvider}s.
    /// </remarks>
    internal abstract class jawrs : dqtxp
    {
        /// <summary>
        /// Gets the security of a mounted directory.
        /// </summary>
        protected abstract betnd ybsqb(qrtix virtualDirectory);

        /// <summary>
        /// Gets the security of a link.
        /// </summary>
        protected abstract betnd xobbg(vuauh virtualFile);

        /// <summary>
        /// Creates a mounted directory.
        /// </summary>
        /// <param name="name">Name of the directory to be mounted.</param>
        /// <param name="virtualParent">Virtual parent of the mounted directory.</param>
        /// <returns>Mounted directory.</returns>
        protected abstract qrtix ffqyr(string name, qrtix virtualParent);

        /// <summary>
        /// Gets an enumerable of mounted directories which are placed inside of the given <paramref name="virtualParent"/>.
        /// </summary>
        /// <param name="virtualParent">The parent of directories to be returned.</param>
        /// <returns>Enumerable of directories which are placed inside of the given parent directory.</returns>
        protected abstract IEnumerable<qrtix> prdwz(qrtix virtualParent);

        /// <summary>
        /// Gets an enumerable of links which are placed inside of the given <paramref name="virtualParent"/>.
        /// </summary>
        /// <param name="virtualParent">The parent of files to be returned.</param>
        /// <returns>Enumerable of files which are placed inside of the given parent directory.</returns>
        protected abstract IEnumerable<vuauh> uvbow(qrtix virtualParent);

        /// <summary>
        /// Checks if the given <paramref name="path"/> is a path of a mounted directory.
        /// </summary>
        /// <param name="path">Path to be checked.</param>
        /// <returns><b>true</b> if the given <paramref name="path"/> is a path of a mounted directory, otherwise <b>false</b>.</returns>
        protected abstract bool kfmjb(gbyuk path);

        /// <summary>
        /// Checks if the given <paramref name="path"/> is a path of a link.
        /// </summary>
        /// <param name="path">Path to be checked.</param>
        /// <returns><b>true</b> if the given <paramref name="path"/> is a path of a link, otherwise <b>false</b>.</returns>
        protected abstract bool mpqsb(gbyuk path);

        /// <summary>
        /// Gets a length of a link.
        /// </summary>
        /// <param name="virtualFile">Link to be checked.</param>
        /// <returns>Length of the true file which just points at a true file.</returns>
        protected abstract long mxqtl(vuauh virtualFile);

        /// <summary>
        /// Returns a stream assigned to a link.
        /// </summary>
        /// <param name="virtualFile">Link which the requested stream is assigned to.</param>
        /// <param name="mode">Specifies how the file system should open the link.</param>
        /// <returns>A <see cref="T:System.IO.Stream"/> object that represents the file contents.</returns>
        protected abstract udxbu dbgqz(vuauh virtualFile, fwovq mode);

        /// <summary>
        /// Creates a link placed inside of the given <paramref name="virtualParent"/>.
        /// </summary>
        /// <param name="name">Name of a link to be created.</param>
        /// <param name="virtualParent">Virtual parent of the link.</param>
        /// <returns>Newly create link.</returns>
        protected abstract otmvj waion(string name, qrtix virtualParent);

        /// <summary>
        /// Default constructor.
        /// </summary>
        protected jawrs() { }

        /// <summary>
        /// Creates a <see cref="T:ITFileSystemProvider"/> using the given evaluation options.
        /// </summary>
        /// <param name="options">Options used for object evaluation.</param>
        protected jawrs(eudhq options) : base(options) { }

        #region FileSystemProvider's members

        /// <summary>
        /// Gets the metrics assigned to a given <paramref name="vfsObject"/>.
        /// </summary>
        /// <param name="vfsObject">The object whose metrics are to be retrieved.</param>
        /// <returns>Metrics assigned to the given virtual file system object.</returns>
        protected override mrmha mirvp(otmvj vfsObject)
        {
            // Objects with kjgvy false are handled as directories and the rest as files; an object
            // of the wrong concrete type fails at the cast.
            if (!vfsObject.kjgvy)
            {
                return dzujh((qrtix)vfsObject);
            }

            return jivet((vuauh)vfsObject);
        }

        protected mrmha dzujh(qrtix virtualDirectory)
        {
            return virtualDirectory.obnxm;
        }

        protected mrmha jivet(vuauh virtualFile)
        {
            return virtualFile.obnxm;
        }

        /// <summary>
        /// Gets the security assigned to a given <paramref name="vfsObject"/>.
        /// </summary>
        /// <param name="vfsObject">The object whose security are to be retrieved.</param>
        /// <returns>Security assigned to the given virtual file system object.</returns>
        protected override betnd tglus(otmvj vfsObject)
        {
            if (!vfsObject.kjgvy)
            {
                return ybsqb((qrtix)vfsObject);
            }

            return xobbg((vuauh)vfsObject);
        }

        #endregion FileSystemProvider's members

        #region FileSystemContainerProvider's members

        /// <summary>
        /// Gets the link or mounted directory of the given <paramref name="name"/>, or <b>null</b> when there is none.
        /// </summary>
        /// <param name="name">Name of the requested object.</param>
        /// <param name="virtualParent">Parent directory of the requested object.</param>
        /// <returns>Instance of the requested object.</returns>
        protected override otmvj ewpgw(string name, qrtix virtualParent)
        {
            // The child path is tested as a link first, so a path reporting as both is returned as
            // a link.
            var newPath = virtualParent.inuaa.tqcgx(name);

            if (mpqsb(newPath))
            {
                return waion(name, virtualParent);
            }

            if (kfmjb(newPath))
            {
                return ffqyr(name, virtualParent);
            }

            return null;
        }

        protected override IEnumerable<otmvj> upxuw(qrtix virtualParent, zwnbw types)
        {
            IEnumerable<otmvj> result = Enumerable.Empty<otmvj>();

            if (mdonj(types))
            {
                // Union removes duplicates, so an object listed as both link and mounted directory
                // appears once.
                result = result.Union(uvbow(virtualParent).Cast<otmvj>());
            }

            if (oklfi(types))
            {
                result = result.Union(prdwz(virtualParent).Cast<otmvj>());
            }

            return result;
        }

        /// <summary>
        /// The flag pairing matches upxuw: zvcnb selects the link test and sjfqo the directory
        /// test.
        /// </summary>
        protected override bool rovgn(gbyuk path, zwnbw type)
        {
            bool result = false;

            if (oklfi(type))
            {
                result = kfmjb(path);
            }

            if (!result && mdonj(type))
            {
                result = mpqsb(path);
            }

            return result;
        }

        protected static bool mdonj(zwnbw types)
        {
            // All bits of the flag must be present; a combined mask passes both helpers.
            return (types & zwnbw.zvcnb) == zwnbw.zvcnb;
        }

        protected static bool oklfi(zwnbw types)
        {
            return (types & zwnbw.sjfqo) == zwnbw.sjfqo;
        }

        #endregion FileSystemContainerProvider's members

        #region FileSystemFileProvider's members

        protected override long nnaxm(otmvj vfsObject)
        {
            if (!vfsObject.kjgvy)
            {
                return gosmr((qrtix)vfsObject);
            }

            return mxqtl((vuauh)vfsObject);
        }

        protected virtual long gosmr(qrtix virtualDirectory)
        {
            // Directories report zero length unless a subclass overrides this.
            return 0L;
        }


        protected override udxbu reqay(otmvj vfsObject, fwovq mode)
        {
            if (!vfsObject.kjgvy)
            {
                return tnrvz((qrtix)vfsObject, mode);
            }

            return dbgqz((vuauh)vfsObject, mode);
        }

        protected udxbu tnrvz(qrtix virtualDirectory, fwovq mode)
        {
            // Directories never open their own content; an empty stream from udxbu is returned
            // instead.
            return udxbu.hnqqv();
        }

        #endregion FileSystemFileProvider's members
    }
}
