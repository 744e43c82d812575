/*
 * Represents an extension of type bbzbb in one of two forms: a list of xobxu versions, or a single
 * chosen version. Each form is tied to the rimho handshake type it belongs to. FromExtension reads
 * a single version only when the extension's dbxtv equals fxwml, reads a list otherwise, and
 * passes dbxtv on as the handshake type. ovuvw picks the matching writer from qzyru and hands the
 * handshake type to yaskf along with the serializer.
 */
using System;
using Rebex;
using static niwbg.rimho;
using static niwbg.ivocd;


namespace niwbg
{
    internal struct sjsst : IEquatable<sjsst>
    {
        /// <summary>
        /// Both readers accept a leading length field between 2 and 254.
        /// </summary>
        const int MinVersionsLength = 2;
        const int MaxVersionsLength = (1 << 8) - 2;

        public sjsst(gaksa<xobxu> versions, rimho handshakeType)
            : this()
        {
            if (versions.ofrhu)
                throw new ArgumentNullException(nameof(versions));

            parentType = handshakeType;
            versionList = versions;
            hasVersionList = true;
            hasSelectedVersion = false;

            valid = true;
        }

        public sjsst(xobxu selectedVersion, rimho parentHeaderType)
            : this()
        {
            parentType = parentHeaderType;
            chosenVersion = selectedVersion;
            hasSelectedVersion = true;
            hasVersionList = false;

            valid = true;
        }

        readonly rimho parentType;
        readonly gaksa<xobxu> versionList;
        readonly xobxu chosenVersion;
        readonly bool hasVersionList;
        readonly bool hasSelectedVersion;
        readonly bool valid;

        public gaksa<xobxu> cammw
        {
            get { return versionList; }
        }

        public xobxu qbheo
        {
            get { return chosenVersion; }
        }

        public bool dhbsh
        {
            get { return hasVersionList; }
        }

        public bool qzyru
        {
            get { return hasSelectedVersion; }
        }

        public bool sjhhl
        {
            get { return valid; }
        }

        public static Func<xldjd, sjsst> dwlvk
        {
            get { return fromExtension; }
        }

        public static implicit operator xldjd(sjsst supportedVersionsExtension)
        {
            return supportedVersionsExtension.ovuvw();
        }

        public static explicit operator sjsst(xldjd extension)
        {
            return FromExtension(extension);
        }

        static sjsst FromExtension(xldjd extension)
        {
            if (extension.xyaka != bbzbb)
                throw new InvalidCastException();

            var data = extension.rbfhv;

            // The stored handshake type decides which of the two body layouts to parse, because
            // the bytes alone do not say which form they hold.
            if (extension.dbxtv == fxwml)
                return ReadSelectedVersion(data, extension.dbxtv);

            return ReadVersionList(data, extension.dbxtv);
        }

        public xldjd ovuvw()
        {
            if (false == sjhhl)
                bhymh.gfujx<sjsst>();

            ushort extensionLength;
            var serialize = qzyru ? CreateSelectedVersionWriter(out extensionLength) : CreateVersionListWriter(out extensionLength);

            return new yaskf<sjsst>(bbzbb, this, serialize, parentType, extensionLength);
        }

        public bool Equals(sjsst other)
        {
            // Every field, including both form flags and the validity flag, takes part in
            // equality, matching the hash code below.
            return cammw.Equals(other.cammw) && qbheo==other.qbheo && dhbsh == other.dhbsh && qzyru == other.qzyru && sjhhl == other.sjhhl;
        }

        public override bool Equals(object obj)
        {
            return obj is sjsst && Equals((sjsst)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = cammw.GetHashCode();
                hashCode = (hashCode*397) ^ (int) qbheo;
                hashCode = (hashCode*397) ^ dhbsh.GetHashCode();
                hashCode = (hashCode*397) ^ qzyru.GetHashCode();
                hashCode = (hashCode*397) ^ sjhhl.GetHashCode();
                return hashCode;
            }
        }

        static sjsst ReadVersionList(gaksa<byte> data, rimho parentType)
        {
            xobxu[] versions;
            using (var rdr = tacgx.jncyt.uoxio(data))
                {
                    // The leading length field must be in range. A one-byte list length then gives
                    // the number of bytes of 16-bit versions that follow.
                    var versionsLength = rdr.ubbax();
                    if (versionsLength < MinVersionsLength || versionsLength > MaxVersionsLength)
                        throw new vmsyp("Invalid raw (byte[]) data for extension.");

                    var listLength = rdr.rtchd();
                    if (IsOddLength(listLength))
                        throw new vmsyp("Invalid raw (byte[]) data for extension.");

                    // Two bytes per version, so a list length of 4 gives two versions.
                    var versionsCount = listLength/2;
                    versions = rdr.jarpp(readVersion, versionsCount);

                    // The list is accepted only when rdr.zqalg() returns true after the versions
                    // have been read.
                    if (false == rdr.zqalg())
                        throw new vmsyp("Invalid raw (byte[]) data for extension.");
                }

            return new sjsst(versions, parentType);
        }

        static bool IsOddLength(byte listLength)
        {
            return listLength % 2 != 0; // must be parsable
        }

        static sjsst ReadSelectedVersion(gaksa<byte> data, rimho parentType)
        {
            using (var rdr = tacgx.jncyt.uoxio(data))
                {
                    // This form reads the length field, checks its range, then reads exactly one
                    // 16-bit version. Writers always emit 2 for that length.
                    var versionsLength = rdr.ubbax();
                    if (versionsLength < MinVersionsLength || versionsLength > MaxVersionsLength)
                        throw new vmsyp("Invalid raw (byte[]) data for extension.");

                    return new sjsst((xobxu)rdr.nleav(), parentType);
                }
        }

        System.Action<jcebb> CreateVersionListWriter(out ushort extensionLength)
        {
            var versions = cammw;
            // Two bytes per version plus the one count byte. Two versions give listLength 4 and
            // length 5, written as a 16-bit 5, then the byte 4, then two 16-bit versions.
            var listLength = versions.crbou * 2;
            var length = (ushort)(listLength + 1);
            extensionLength = length;
            return writer => {
                       writer.fbbnw(length);
                       writer.fobrs((byte)listLength);
                       versions.hnjec(version=>writer.fbbnw((ushort)version));
                   };
        }

        System.Action<jcebb> CreateSelectedVersionWriter(out ushort extensionLength)
        {
            var version = qbheo;
            // The single form's body is exactly one 16-bit version, so both the declared length
            // and the written length field are 2.
            extensionLength = 2;
            return writer => 
                {
                    writer.fbbnw((ushort)2);
                    writer.fbbnw((ushort)version);
                };
        }

        static Func<xldjd, sjsst> fromExtension = FromExtension;
        static Func<rlkmn, xobxu> readVersion = rd=>(xobxu)rd.nleav();
    }
}
