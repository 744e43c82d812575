/*
 * Server-role gezad that keeps the first bcrsz.ycsna record it sees and derives the protocol
 * version from that record. When the change-cipher-spec point is reached, it returns a mkwdn that
 * carries a Tls13DowngradeRequiredException.
 */
using System.Linq;

namespace Rebex.Net.Tls13.Compatibility
{
    internal class ceikx : gezad
    {
        public ceikx() : base(wotqy.iutna) { }

        /// <summary>
        /// Maps the stored record's uaesl values through pvkxa.pyjbu with qvzxv.xbhvk. While no
        /// record is stored the result is ugmod&lt;wqcdh&gt;.jjkjs, so ProtocolYetNegotiated stays
        /// false.
        /// </summary>
        public override ugmod<wqcdh> llqry =>
            ClientHelloRecord.kagvq
            ? qvzxv.xbhvk<wqcdh, wqcdh>(ClientHelloRecord.sezgt().uaesl(), version => pvkxa.pyjbu(version))
            : ugmod<wqcdh>.jjkjs;

        /// <summary>
        /// A bcrsz.qvlwc record clears both slots first. After that only a bcrsz.ycsna record is
        /// kept, and only while ClientHelloRecord.cngzg holds, so a later ycsna record does not
        /// replace the first.
        /// </summary>
        public override void nwark(xfdmg record)
        {
            if (record.gjztj.nbtwo == bcrsz.qvlwc)
            {
                CleanUp();
            }

            if (record.gjztj.nbtwo != bcrsz.ycsna)
            {
                return;
            }

            if (ClientHelloRecord.cngzg)
            {
                ClientHelloRecord = record;
            }
        }

        /// <summary>
        /// Joins fdbgm and inxat of the last result.ffqgj node into one byte array. It packs that
        /// array into the exception together with the role, llqry and the stored record's xlxze.
        /// The stored record is disposed only after the exception has been built from its data.
        /// </summary>
        protected override mkwdn bugyj(wcfsy result)
        {
            noeyl finalNode = result.ffqgj.Last();
            cvgth<byte> clientVersion = ClientHelloRecord.sezgt().xlxze;
            byte[] packetData = fsdpy.xhdmo<byte>(finalNode.fdbgm, finalNode.inxat).xdvqa();
            mkwdn ret = new mkwdn(ugmod<ojpgp>.jjkjs, new Net.Tls13.Compatibility.Tls13DowngradeRequiredException(EndPointRole, llqry.sezgt(), clientVersion, packetData), true);
            ClientHelloRecord.sezgt().Dispose();
            return ret;
        }
    }
}
