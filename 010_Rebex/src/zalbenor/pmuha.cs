using System.Collections.Generic;
using System.IO;

namespace zalbenor
{
    /// <summary>
    /// Provides a base class for file system providers whose virtual files are stored in {@link TFileSystemProvider}
    /// and all the others are stored in {@link AltTFileSystemProvider}.
    /// Supports the mounting and unmounting functionality.
    /// </summary>
    /// <remarks>
    /// Mounting and unmounting is the basic functionality of {@link AltTFileSystemProvider}s which allows
    /// associating another {@link TFileSystemProvider} with the wanted directory. Unmounting does not perform an actual
    /// deletion of the wanted directory and together with mounting acts as an overlay only.
    /// To utilize this functionality inherit this class, rather than one of the common
    /// {@link TFileSystemProvider}s.
    /// If {@link TFileSystemProvider}'s virtual functionality is not needed and just {@link TFileSystemProvider}'s files and
    /// directories are about to be used, use the common {@link TFileSystemProvider}s.
    /// </remarks>
    internal abstract class pmuha : jawrs
    {
        /// <summary>
        /// Overrides the <paramref name="mountDirectory"/>.
        /// </summary>
        /// <remarks>
        /// This method is called in the statement that a file system provider is decorated meaning
        /// that another provider is placed on the top of it. Given virtual directory is about to be
        /// mounted. If the given virtual directory should not be mounted, this method returns
        /// the standard directory which replaces the given one.
        /// </remarks>
        /// <param name="mountDirectory">Directory about to be mounted.</param>
        /// <returns>The same or a substituted directory which is actually about to be mounted.</returns>
        protected abstract qrtix opmtg(qrtix virtualParent, qrtix mountDirectory);

        /// <summary>
        /// Overrides the <paramref name="mountLink"/>.
        /// </summary>
        /// <remarks>
        /// This method is called in the statement that a file system provider is decorated meaning
        /// that another provider is placed on the top of it. Given virtual file is about to be
        /// mounted. If the given virtual file should not be mounted, this method returns
        /// the standard file which replaces the given one.
        /// </remarks>
        /// <param name="mountLink">Link about to be mounted.</param>
        /// <returns>The same or a substituted link which is actually about to be mounted.</returns>
        protected abstract vuauh vgpca(qrtix virtualParent, vuauh mountLink);

        /// <summary>
        /// Overrides a parent object of the <paramref name="virtualDirectory"/>.
        /// </summary>
        /// <remarks>
        /// This method is called in the statement that a file system provider is decorated meaning
        /// that another provider is placed on the top of it. When one of the methods which gets a parent
        /// directory instance is called, this method is called in advance to override the given parent
        /// directory. Note that if the returned directory should not be used, this method returns
        /// a standard directory which replaces the given one.
        /// </remarks>
        /// <param name="virtualDirectory"> directory whose parent will be overridden.</param>
        /// <returns>The directory to be used instead of actual parent directory or an actual parent directory
        /// (given one if the overriding is denied or null-reference);
        /// in case both <paramref name="virtualDirectory"/> and actual parent are <b>null</b>
        /// references, returned object is not specified.</returns>
        protected abstract qrtix heatj(qrtix virtualDirectory);

        /// <summary>
        /// Overrides a parent object of the <paramref name="virtualFile"/>.
        /// </summary>
        /// <remarks>
        /// This method is called in the statement that a file system provider is decorated meaning
        /// that another provider is placed on the top of it. When one of the methods which gets a parent
        /// directory instance is called, this method is called in advance to override the given parent
        /// directory. Note that if the returned directory should not be used, this method returns
        /// a standard directory which replaces the given one.
        /// </remarks>
        /// <param name="virtualFile"> file whose parent will be overridden.</param>
        /// <returns>The directory to be used instead of actual parent directory or an actual parent directory
        /// (given one if the overriding is denied or null-reference);
        /// in case both <paramref name="virtualFile"/> and actual parent are <b>null</b>
        /// references, returned object is not specified.</returns>
        protected abstract vuauh dyuvz(vuauh virtualFile);

        /// <summary>
        /// Overrides the name of the <paramref name="virtualDirectory"/>.
        /// </summary>
        /// <param name="virtualDirectory">Directory whose name will be overridden.</param>
        /// <param name="name">Existing name to be overridden.</param>
        /// <returns>Actual name of the <paramref name="virtualDirectory"/>
        /// retrieved by <see cref="P:VirtualObject.PhysicalName"/> property,
        /// or the virtual name (<paramref name="name"/>) overridden using this method. If both of previous are null references, this method should
        /// return null-reference.</returns>
        protected abstract qrtix kyioy(qrtix virtualDirectory, string name);

        /// <summary>
        /// Overrides the name of the <paramref name="virtualFile"/>.
        /// </summary>
        /// <param name="virtualFile">File whose name will be overridden.</param>
        /// <param name="name">Existing name to be overridden.</param>
        /// <returns>Actual name of the <paramref name="virtualFile"/>
        /// retrieved by <see cref="P:VirtualObject.PhysicalName"/> property,
        /// or the virtual name (<paramref name="name"/>) overridden using this method. If both of previous are null references, this method should
        /// return null-reference.</returns>
        protected abstract vuauh xycmn(vuauh virtualFile, string name);

        /// <summary>
        /// Overrides the <paramref name="virtualFile"/> based on its <paramref name="fileStream"/>.
        /// </summary>
        /// <param name="virtualFile">Virtual file to be overridden.</param>
        /// <param name="fileStream">File stream of the virtual file.</param>
        /// <returns>The same or a substituted file.</returns>
        protected abstract vuauh evriv(vuauh virtualFile, udxbu fileStream);

        /// <summary>
        /// Overrides the metrics of the <paramref name="virtualDirectory"/>.
        /// </summary>
        /// <param name="virtualDirectory">Directory whose metrics will be overridden.</param>
        /// <param name="metrics">Existing metrics to be utilized.</param>
        /// <returns>Actual metrics of the <paramref name="virtualDirectory"/>
        /// retrieved by <see cref="P:VirtualObject.Metrics"/> property,
        /// or the virtual metrics (<paramref name="metrics"/>) overridden using this method. If both of previous are null references, this method should
        /// return null-reference.</returns>
        protected abstract qrtix lrjqo(qrtix virtualDirectory, mrmha metrics);

        /// <summary>
        /// Overrides the metrics of the <paramref name="virtualFile"/>.
        /// </summary>
        /// <param name="virtualFile">File whose metrics will be overridden.</param>
        /// <param name="metrics">Existing metrics to be utilized.</param>
        /// <returns>Actual metrics of the <paramref name="virtualFile"/>
        /// retrieved by <see cref="P:VirtualObject.Metrics"/> property,
        /// or the virtual name (<paramref name="metrics"/>) overridden using this method. If both of previous are null references, this method should
        /// return null-reference.</returns>
        protected abstract vuauh llygi(vuauh virtualFile, mrmha metrics);

        /// <summary>
        /// Overrides the security of the <paramref name="virtualDirectory"/>.
        /// </summary>
        /// <param name="virtualDirectory">Directory whose security will be overridden.</param>
        /// <param name="security">Existing security to be utilized.</param>
        /// <returns>Actual security of the <paramref name="virtualDirectory"/>
        /// retrieved by <see cref="P:VirtualObject.Security"/> property,
        /// or the virtual security (<paramref name="security"/>) overridden using this method. If both of previous are null references, this method should
        /// return null-reference.</returns>
        protected abstract qrtix mrbxj(qrtix virtualDirectory, betnd security);

        /// <summary>
        /// Overrides the security of the <paramref name="virtualFile"/>.
        /// </summary>
        /// <param name="virtualFile">File whose security will be overridden.</param>
        /// <param name="security">Existing security to be utilized.</param>
        /// <returns>Actual security of the <paramref name="virtualFile"/>
        /// retrieved by <see cref="P:VirtualObject.Security"/> property,
        /// or the virtual security (<paramref name="security"/>) overridden using this method. If both of previous are null references, this method should
        /// return null-reference.</returns>
        protected abstract vuauh rlxza(vuauh virtualFile, betnd security);

        /// <summary>
        /// Creates an instance of a provider using the given evaluation options.
        /// </summary>
        /// <param name="options">Options used for object evaluation.</param>
        protected pmuha(eudhq options) : base(options)
        {
            // The inner provider is built in the base-class constructor chain, so it exists before
            // any derived constructor body runs.
            innerProvider = new InnerProvider(this, options);
        }

        /// <summary>
        /// Passes null options; the base constructor decides what null means.
        /// </summary>
        protected pmuha() : this(null)
        {
        }

        /// <inheritdoc />
        protected virtual otmvj ztcfq(otmvj vfsObject)
        {
            // Routes by kjgvy as the base class does: false goes to the directory override, true
            // to the file override.
            if (!vfsObject.kjgvy)
            {
                return heatj((qrtix)vfsObject);
            }

            return dyuvz((vuauh)vfsObject);
        }

        /// <inheritdoc />
        protected virtual otmvj hlfwv(otmvj vfsObject, string name)
        {
            if (!vfsObject.kjgvy)
            {
                return kyioy((qrtix)vfsObject, name);
            }

            return xycmn((vuauh)vfsObject, name);
        }

        protected virtual otmvj edmal(otmvj vfsObject, udxbu stream)
        {
            if (!vfsObject.kjgvy)
            {
                return fgvvu((qrtix)vfsObject, stream);
            }
            return evriv((vuauh)vfsObject, stream);
        }

        /// <summary>
        /// Directories are returned unchanged when a stream is applied; only files may be
        /// substituted.
        /// </summary>
        protected virtual otmvj fgvvu(qrtix virtualDirectory, udxbu stream)
        {
            return virtualDirectory;
        }


        /// <inheritdoc />
        protected virtual otmvj akzsh(otmvj vfsObject, mrmha metrics)
        {
            if (!vfsObject.kjgvy)
            {
                return lrjqo((qrtix)vfsObject, metrics);
            }

            return llygi((vuauh)vfsObject, metrics);
        }

        /// <inheritdoc />
        protected virtual otmvj zdebp(otmvj vfsObject, betnd security)
        {
            if (!vfsObject.kjgvy)
            {
                return mrbxj((qrtix)vfsObject, security);
            }

            return rlxza((vuauh)vfsObject, security);
        }


        /// <summary>
        /// The file system is produced by the inner provider, so all calls reach this class through
        /// its forwarding overrides.
        /// </summary>
        internal override cywyr vnsez()
        {
            return innerProvider.vnsez();
        }

        #region .. Members ..

        /// <summary>
        /// Adapter that forwards each rsymo hook to the owner, letting a pmuha subclass act as an
        /// rsymo without deriving from it.
        /// </summary>
        private class InnerProvider : rsymo
        {
            public InnerProvider(pmuha owner, eudhq options) : base(options)
            {
                this.owner = owner;
                // The owner is stored before the check; a null owner still throws, so the instance
                // is never used.
                if (owner == null)
                {
                    throw new System.ArgumentNullException("altProvider");
                }
            }

            /// <summary>
            /// Gets a security assigned to a given <paramref name="virtualObject"/>.
            /// </summary>
            /// <param name="virtualObject">Object whose security we need to obtain.</param>
            protected override betnd tglus(otmvj virtualObject)
            {
                return owner.tglus(virtualObject);
            }

            /// <summary>
            /// Gets a virtual file or virtual directory instance.
            /// </summary>
            /// <param name="name">Name of the requested object.</param>
            /// <param name="virtualParent">Virtual parent of the requested object.</param>
            /// <returns>Virtual object requested by the given search options.</returns>
            /// <remarks>
            /// Note that the only instances should be created by this method or using the same provider in the explore method.
            /// The wanted object can be wrapped by a decorator.
            /// </remarks>
            protected override otmvj ewpgw(string name, qrtix virtualParent)
            {
                return owner.ewpgw(name, virtualParent);
            }

            /// <summary>
            /// Gets all the virtual objects assigned to the given parent .
            /// </summary>
            /// <param name="virtualParent">Virtual parent of the requested objects.</param>
            /// <param name="types">Requested object types.</param>
            /// <returns>The collection of objects which are accessible under the given folder.</returns>
            protected override IEnumerable<otmvj> upxuw(qrtix virtualParent, zwnbw types)
            {
                return owner.upxuw(virtualParent, types);
            }

            /// <summary>
            /// Checks if the given <paramref name="path"/> belongs to the virtual object of the given <paramref name="type"/>.
            /// </summary>
            /// <param name="path">Path to be checked.</param>
            /// <param name="type">Type to be compared to the <paramref name="path"/>.</param>
            /// <returns><b>true</b> if the given path belongs to the object of the requested type, otherwise <b>false</b>.</returns>
            protected override bool rovgn(gbyuk path, zwnbw type)
            {
                return owner.rovgn(path, type);
            }

            /// <summary>
            /// Gets the length of the given <paramref name="virtualFile"/>.
            /// </summary>
            /// <param name="virtualFile">File which contains the content to be measured.</param>
            /// <returns>Byte length of the file's content.</returns>
            protected override long nnaxm(otmvj virtualFile)
            {
                return owner.nnaxm(virtualFile);
            }

            /// <summary>
            /// Opens the content of the given <paramref name="virtualFile"/> using the given <paramref name="accessMode"/>.
            /// </summary>
            /// <param name="virtualFile">File which the requested stream is associated with.</param>
            /// <param name="accessMode">Mode that determines how the file should be opened.</param>
            /// <returns>Returns a mounted file.</returns>
            protected override udxbu reqay(otmvj virtualFile, fwovq accessMode)
            {
                return owner.reqay(virtualFile, accessMode);
            }

            /// <summary>
            /// Mount hooks of the inner provider map to the owner's substitution methods.
            /// </summary>
            protected override qrtix pjdhh(qrtix virtualParent, qrtix mountDirectory)
            {
                return owner.opmtg(virtualParent, mountDirectory);
            }

            protected override vuauh ikxsi(qrtix virtualParent, vuauh mountLink)
            {
                return owner.vgpca(virtualParent, mountLink);
            }


            protected override otmvj uhqwg(otmvj vfsObject)
            {
                return owner.ztcfq(vfsObject);
            }

            protected override otmvj opwbq(otmvj vfsObject, string name)
            {
                return owner.hlfwv(vfsObject, name);
            }

            protected override otmvj eizhw(otmvj vfsObject, udxbu stream)
            {
                return owner.edmal(vfsObject, stream);
            }

            protected override otmvj kxair(otmvj vfsObject, mrmha metrics)
            {
                return owner.akzsh(vfsObject, metrics);
            }

            protected override otmvj ezjhn(otmvj vfsObject, betnd security)
            {
                return owner.zdebp(vfsObject, security);
            }

            private readonly pmuha owner;
        }

        private readonly InnerProvider innerProvider;

        #endregion .. Members ..
    }
}
