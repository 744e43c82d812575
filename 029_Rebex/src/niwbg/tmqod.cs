/*
 * Represents a list of coihg host names carried by an extension of type gtmst, in the server name
 * indication layout. That layout is a 16-bit payload length, a 16-bit list length, then for each
 * name a type byte, a 16-bit name length and the name's ASCII bytes. Parsing maps an empty body,
 * or a zero first field, to a shared empty instance. Otherwise it checks the lengths against the
 * body size before reading names. The constructor rejects any name whose pprdw flag is false.
 */
using System;
using System.Linq;
using Rebex;
using static niwbg.ivocd;


namespace niwbg
{
    internal struct tmqod : IEquatable<tmqod>
    {
        public tmqod(coihg hostName)
           : this((gaksa<coihg>)new[]{hostName})
        {
        }

        const ushort EmptyExtensionLength = 0;
        public const int ddvhe = 1;
        public const int tnlnb = (1<<16)-1;

        public const int gjmeq = 1;
        public const int fiyzh = (1<<16)-1;

        public const int crftb = 1;
        public const int dgwyj = 2;
        public const int tinvv = dgwyj;

        public tmqod(gaksa<coihg> hostNames)
        {
            foreach (var name in hostNames)
                {
                    if (false == name.pprdw)
                        throw new ArgumentException("Host name must be valid.");
                }

            lbonk = hostNames;
            mrmyo = true;
        }

        public gaksa<coihg> lbonk { get;  }

        public bool mrmyo { get; }

        public bool unynk()
        {
            return lbonk.ofrhu;
        }

        /// <summary>
        /// True for zero or one name. Otherwise it is true only when no two names share the same
        /// xspqz type, so two names of the same type give false.
        /// </summary>
        public bool nlnre
        {
            get
            {
                if (0 == lbonk.crbou)
                    return true;

                if (1 == lbonk.crbou)
                    return true;

                return false == lbonk.GroupBy(name=>name.xspqz).Any(group=>1 < group.Count());
            }
        }

        public static Func<xldjd, tmqod> chhwy
        {
            get { return fromExtension; }
        }

        public static implicit operator xldjd(tmqod sniExtension)
        {
            return sniExtension.fmmdp();
        }

        public static explicit operator tmqod(xldjd extension)
        {
            return FromExtension(extension);
        }

        static tmqod FromExtension(xldjd extension)
        {
            if (extension.xyaka != gtmst)
                throw new InvalidCastException();

            var data = extension.rbfhv;
            if (0 == data.crbou)
                return empty;
            using (var rdr = tacgx.jncyt.uoxio(data))
                {
                    var namesListLength = rdr.nleav();
                    if (0 == namesListLength)
                        return empty;

                    if (namesListLength < 4)
                        throw new vmsyp("Invalid raw (byte[]) data for extension.");

                    int currentHostNameLength = rdr.nleav();
                    // The second field is the list length, and the whole body must be exactly the
                    // two 2-byte fields plus the list. For one name "ab" the body is 9 bytes: 7,
                    // 5, the type byte, 2 and the two name bytes, and 4 + 5 = 9.
                    if (currentHostNameLength < crftb || currentHostNameLength > tnlnb || 4 + currentHostNameLength != data.crbou)
                        throw new vmsyp("Invalid raw (byte[]) data for extension.");

                    var hostNames = rdr.dgxcx(readHostName, currentHostNameLength);

                    if (false == rdr.zqalg())
                        throw new vmsyp("Invalid raw (byte[]) data for extension.");

                    return new tmqod(hostNames);
                }
        }

        static tmqod empty = new tmqod(gaksa<coihg>.vfdrl);

        public xldjd fmmdp()
        {
            if (false == mrmyo)
                bhymh.gfujx<tmqod>();

            // A list for which ofrhu is true is written with no body and a declared length of 0.
            if (lbonk.ofrhu)
                return new yaskf<tmqod>(gtmst, this, writer=>{}, EmptyExtensionLength);

            var hostNames = lbonk;
            // Each name costs its type byte, its 2-byte length and its characters, summed from a
            // seed of 0. The payload then adds the 2-byte list length field.
            var sniExtensionLength = (ushort) hostNames.priyj(0, (hostsLength, hostName)=>(gjmeq + dgwyj) + hostName.lxsgf + hostsLength);
            var payload = (ushort)(sniExtensionLength+dgwyj);
            return new yaskf<tmqod>(gtmst, this, writer=>
                          {
                            writer.fbbnw(payload);
                            writer.fbbnw(sniExtensionLength);
                            foreach (var name in hostNames)
                            {
                                writer.fobrs((byte)name.xspqz);
                                writer.fbbnw((ushort)name.lxsgf);
                                writer.zdmxb(EncodingTools.ASCII.GetBytes(name));
                            }
                          }, payload);
        }

        public bool Equals(tmqod other)
        {
            return lbonk.Equals(other.lbonk);
        }

        public override bool Equals(object obj)
        {
            return obj is tmqod && Equals((tmqod) obj);
        }

        public override int GetHashCode()
        {
            return lbonk.GetHashCode();
        }

        static coihg ReadHostName(rlkmn rd)
        {
            var nameType = rd.rtchd();
            // The type byte is checked with nwfth.gukai. An unknown type throws oqicm rather than
            // the vmsyp used for malformed lengths.
            if (false == nwfth.gukai((cpowr)nameType))
                throw new oqicm("Unsupported SNI name type.");

            var nameLength = rd.nleav();
            if (nameLength < 1 || nameLength > (1 << 16) - 1)
                throw new vmsyp("Invalid raw (byte[]) data for extension.");

            return new coihg(rd.vbjvf(nameLength), (cpowr)nameType);
        }

        static Func<xldjd, tmqod> fromExtension = FromExtension;
        static Func<rlkmn, coihg> readHostName = ReadHostName;
    }
}
