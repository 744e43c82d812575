using System;
using System.Collections.Generic;

namespace euvou
{
    [Serializable]
    public class deolp : gmxur
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="deolp" /> class.
        /// </summary>
        public deolp()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="deolp" /> class with its message
        /// set to the specified string.
        /// </summary>
        public deolp(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="deolp" /> class with its message
        /// set to the specified string and inner exception.
        /// </summary>
        public deolp(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="deolp" /> class with serialized data.
        /// </summary>
        /// <param name="info">SerializationInfo as passed by the serializer.</param>
        /// <param name="context">StreamingContext as passed by the serializer.</param>
        protected deolp(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public class mudny : gmxur
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="mudny" /> class.
        /// </summary>
        public mudny()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="mudny" /> class with
        /// its message set to the specified string.
        /// </summary>
        public mudny(string message) : base(message)
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="mudny" /> class with
        /// its message set to the specified string and inner exception.
        /// </summary>
        public mudny(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="mudny" /> class with serialized data.
        /// </summary>
        /// <param name="info">SerializationInfo as passed by the serializer.</param>
        /// <param name="context">StreamingContext as passed by the serializer.</param>
        protected mudny(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }

    /// <summary>
    /// Exception type deriving from gmxur; the four constructors follow the standard exception
    /// pattern so it can be thrown with or without a message and inner exception.
    /// </summary>
    [Serializable]
    public class ohnvz : gmxur
    {
        public ohnvz()
        {
        }

        public ohnvz(string message) : base(message)
        {
        }

        public ohnvz(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Needed because the type is [Serializable]; without it the exception cannot be rebuilt
        /// from serialized data.
        /// </summary>
        protected ohnvz(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }

    /// <summary>
    /// Virtual file system over a single local folder; it holds exactly one bmyfy, obtained once in
    /// the constructor.
    /// </summary>
    public sealed class mzcdj : bvasi
    {
        readonly bmyfy fileSystem;

        public mzcdj(string localFileSystemPath, gizwa fileSystemType, Rebex.IO.FileSystem.FileSystemProviderSettings settings)
        {
            // A null settings argument falls back to the default settings, so the helper below
            // never receives null.
            settings = settings ?? Rebex.IO.FileSystem.FileSystemProviderSettings.Default;
            xrawh result = rgeha.lxosh(localFileSystemPath, fileSystemType, settings);
            // The result of rgeha.lxosh is cast to fweng and unwrapped to bmyfy; if it does not
            // hold a bmyfy, construction fails here rather than on first use.
            fileSystem = ((fweng)result).pjjok<bmyfy>();
        }

        public mzcdj(string localFileSystemPath, gizwa fileSystemType) : this(localFileSystemPath, fileSystemType, Rebex.IO.FileSystem.FileSystemProviderSettings.Default)
        {
        }

        /// <summary>
        /// Without an explicit type, gizwa.jqqzd is used together with the default settings.
        /// </summary>
        public mzcdj(string localFileSystemPath) : this(localFileSystemPath, gizwa.jqqzd, Rebex.IO.FileSystem.FileSystemProviderSettings.Default)
        {
        }

        public mzcdj(string localFileSystemPath, Rebex.IO.FileSystem.FileSystemProviderSettings settings) : this(localFileSystemPath, gizwa.jqqzd, settings)
        {
        }

        public cxcez rjlof
        {
            get
            {
                return fileSystem.sgjtl();
            }
        }

        /// <summary>
        /// The inner bmyfy is resolved eagerly from p0, so the Lazy wrapper only hands back an
        /// already computed value; any failure in kcbay surfaces here, not when ubjet first reads
        /// it.
        /// </summary>
        public override bvasi ervss(ndgoc p0)
        {
            bmyfy inner = fileSystem.kcbay(p0);
            return new ubjet(new System.Lazy<bmyfy>(() => inner));
        }

        /// <summary>
        /// Yields the single wrapped file system; one shared instance serves every view made
        /// through ervss.
        /// </summary>
        internal override IEnumerable<fweng> pxzxx()
        {
            yield return fileSystem;
        }
    }

    /// <summary>
    /// Virtual file system exposing the computer's files and drives.
    /// </summary>
    public sealed class vmvoh : bvasi
    {
        readonly bmyfy fileSystem;

        /// <summary>
        /// Initializes a new instance of the <see cref="vmvoh"/> class.
        /// </summary>
        public vmvoh() : this(Rebex.IO.FileSystem.FileSystemProviderSettings.Default)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="vmvoh"/> class with specified settings.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public vmvoh(Rebex.IO.FileSystem.FileSystemProviderSettings settings)
        {
            settings = settings ?? Rebex.IO.FileSystem.FileSystemProviderSettings.Default;
            // An empty or null OverriddenDriveName selects bmyfy.ryaba; any other value is passed
            // to bmyfy.tudkc together with the settings.
            string driveName = settings.OverriddenDriveName;
            fileSystem = string.IsNullOrEmpty(driveName) ? bmyfy.ryaba(settings) : bmyfy.tudkc(driveName, settings);
        }

        public cxcez scswv
        {
            get
            {
                return fileSystem.sgjtl();
            }
        }

        public override bvasi ervss(ndgoc p0)
        {
            bmyfy inner = fileSystem.kcbay(p0);
            return new ubjet(new System.Lazy<bmyfy>(() => inner));
        }

        internal override IEnumerable<fweng> pxzxx()
        {
            yield return fileSystem;
        }
    }

    /// <summary>
    /// Exception type deriving from gmxur, built with the same constructor set as the other error
    /// types here.
    /// </summary>
    [Serializable]
    public class yiqon : gmxur
    {
        public yiqon()
        {
        }

        public yiqon(string message) : base(message)
        {
        }

        public yiqon(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected yiqon(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }

    /// <summary>
    /// In-memory virtual file system; the members below mount or unmount other file systems, files
    /// and folders at given paths by handing this instance to rgeha.
    /// </summary>
    public sealed class hofuc : bvasi
    {
        readonly bmyfy fileSystem;

        public cxcez ffzxh
        {
            get
            {
                return fileSystem.sgjtl();
            }
        }

        public hofuc() : this(Rebex.IO.FileSystem.FileSystemProviderSettings.Default)
        {
        }

        public hofuc(Rebex.IO.FileSystem.FileSystemProviderSettings settings)
        {
            // Null settings become the defaults, as in the other file system types.
            settings = settings ?? Rebex.IO.FileSystem.FileSystemProviderSettings.Default;
            fileSystem = bmyfy.utbqx(settings);
        }

        public override bvasi ervss(ndgoc p0)
        {
            bmyfy inner = fileSystem.kcbay(p0);
            return new ubjet(new System.Lazy<bmyfy>(() => inner));
        }

        internal override IEnumerable<fweng> pxzxx()
        {
            yield return fileSystem;
        }

        /// <summary>
        /// Every mount and unmount member passes this instance itself, so rgeha acts on this
        /// in-memory tree.
        /// </summary>
        public cxcez hmjgg(ndgoc p0, bvasi p1, ndgoc p2)
        {
            return rgeha.bpakr(this, p0, p1, p2);
        }

        public cxcez vqnye(ndgoc p0, cxcez p1)
        {
            return rgeha.seegy(this, p0, p1);
        }

        public cxcez feabb(ndgoc p0, bvasi p1)
        {
            return rgeha.xkvkm(this, p0, p1);
        }

        /// <summary>
        /// Takes the cxcez handle returned by one of the mount members above.
        /// </summary>
        public void mnzxa(cxcez p0)
        {
            rgeha.hukcc(this, p0);
        }

        /// <summary>
        /// Takes a path instead of a handle, as opposed to mnzxa.
        /// </summary>
        public void nbaja(ndgoc p0)
        {
            rgeha.shwck(this, p0);
        }
    }
}
