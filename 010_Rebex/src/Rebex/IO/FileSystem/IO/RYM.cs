/*
 * Wraps a single file, built either from a node or from a file name, and exposes its properties
 * and operations. Reads of the read-only flag and of the length call FE() and then consult U. Most
 * other members hand the path N.OE to a static method on GUM and return what it gives back.
 * Members that leave a file at another path return a new RYM made from the destination name, not
 * this instance.
 */
namespace Rebex.IO.FileSystem.IO
{
    using System.IO;
    using global::System.Security.AccessControl;
    using Rebex.IO.FileSystem.Internal;

    internal sealed class RYM : QYM
    {
        internal RYM(FN node) : base(node)
        {
        }

        public RYM(string fileName) : base(fileName)
        {
        }

        /// <summary>
        /// Builds a new WYM on every read from the path in UZ, so two reads give two separate
        /// objects.
        /// </summary>
        public WYM YZ
        {
            get { return new WYM(UZ); }
        }

        public string UZ
        {
            get { return N.KE.OE; }
        }

        public bool IZ
        {
            get
            {
                FE();
                return U.Attributes.IsReadOnly;
            }

            set
            {
                FE();
                // Only the ReadOnly bit changes, and U is replaced with the result of TG. Example:
                // ReadOnly|Archive with value false becomes Archive; setting true when the bit is
                // already set leaves the attributes unchanged.
                U = !value
                    // unset readonly
                    ? U.TG(new NodeAttributes(U.Attributes.FileAttributes &
                                              ~System.IO.FileAttributes.ReadOnly))
                    // set readonly
                    : U.TG(new NodeAttributes(U.Attributes.FileAttributes | System.IO.FileAttributes.ReadOnly));
            }
        }

        public long HZ
        {
            get
            {
                FE();
                return U.Length;
            }
        }

        public StreamWriter XZ()
        {
            return GUM.I(N.OE);
        }

        /// <summary>
        /// Passes the source path, the destination and the overwrite flag to GUM.Q; the returned
        /// RYM refers to destFileName, and the shorter overload passes overwrite as false.
        /// </summary>
        public RYM FZ(string destFileName, bool overwrite)
        {
            GUM.Q(this.N.OE, destFileName, overwrite);
            return new RYM(destFileName);
        }

        public RYM FZ(string destFileName)
        {
            return FZ(destFileName, false);
        }

        public Stream QE()
        {
            return GUM.L(N.OE);
        }

        public StreamWriter KZ()
        {
            return GUM.O(N.OE);
        }

        public void SZ()
        {
            GUM.D(N.OE);
        }

        public void AE()
        {
            GUM.C(N.OE);
        }

        /// <summary>
        /// Unlike the other members, this calls System.IO.File.Encrypt directly on the path instead
        /// of going through GUM.
        /// </summary>
        public void QZ()
        {
            File.Encrypt(N.OE);
        }

        public FileSecurity CE()
        {
            return GUM.PE(N.OE);
        }

        public FileSecurity CE(AccessControlSections includeSections)
        {
            return GUM.PE(this.N.OE, includeSections);
        }

        public void JE(string destFileName)
        {
            GUM.ZE(this.N.OE, destFileName);
        }

        public Stream WZ(FileMode mode)
        {
            return GUM.GE(this.N.OE, mode);
        }

        public Stream WZ(FileMode mode, FileAccess access)
        {
            return GUM.GE(this.N.OE, mode, access);
        }

        public Stream WZ(FileMode mode, FileAccess access, FileShare share)
        {
            return GUM.GE(this.N.OE, mode, access, share);
        }

        public Stream AZ()
        {
            return GUM.NE(N.OE);
        }

        public StreamReader LZ()
        {
            return GUM.ME(N.OE);
        }

        public Stream OZ()
        {
            return GUM.YE(N.OE);
        }

        /// <summary>
        /// Both overloads pass the backup name on to GUM.FE and return a RYM for
        /// destinationFileName.
        /// </summary>
        public RYM DZ(string destinationFileName, string destinationBackupFileName)
        {
            GUM.FE(this.N.OE, destinationFileName, destinationBackupFileName);
            return new RYM(destinationFileName);
        }

        public RYM DZ(string destinationFileName, string destinationBackupFileName, bool ignoreMetadataErrors)
        {
            GUM.FE(this.N.OE, destinationFileName, destinationBackupFileName, ignoreMetadataErrors);
            return new RYM(destinationFileName);
        }

        public void BE(FileSecurity fileSecurity)
        {
            GUM.KE(this.N.OE, fileSecurity);
        }
    }
}
