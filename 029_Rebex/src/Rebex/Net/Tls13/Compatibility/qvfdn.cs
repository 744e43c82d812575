/*
 * Client-role gezad. It keeps the first bcrsz.ycsna record as ClientHelloRecord and the first
 * bcrsz.nitfi record as ServerHelloRecord, and reads the version from the latter's uaesl. At the
 * change-cipher-spec point it returns a mkwdn that carries a Tls13DowngradeRequiredException.
 */
using System.Linq;

namespace Rebex.Net.Tls13.Compatibility
{
    internal class qvfdn : gezad
    {
        public qvfdn() : base(wotqy.eumdn) { }

        public override ugmod<wqcdh> llqry =>
            ServerHelloRecord.kagvq
            ? ServerHelloRecord.sezgt().uaesl()
            : ugmod<wqcdh>.jjkjs;

        /// <summary>
        /// A bcrsz.qvlwc record clears both slots first, so the records that follow start over.
        /// ClientHelloRecord is set only while cngzg holds, and ServerHelloRecord only while kagvq
        /// does not hold. Record types other than ycsna and nitfi are ignored.
        /// </summary>
        public override void nwark(xfdmg record)
        {
            if (record.gjztj.nbtwo == bcrsz.qvlwc)
            {
                CleanUp();
            }

            if (record.gjztj.nbtwo == bcrsz.ycsna)
            {
                if (ClientHelloRecord.cngzg)
                {
                    ClientHelloRecord = record;
                }

                return;
            }

            if (record.gjztj.nbtwo != bcrsz.nitfi)
            {
                return;
            }

            if (ServerHelloRecord.kagvq)
            {
                return;
            }

            ServerHelloRecord = record;
        }

        /// <summary>
        /// The packet bytes are the joined fdbgm and inxat of the last result node. The stored
        /// server record is disposed only after llqry has read it to build the exception.
        /// </summary>
        protected override mkwdn bugyj(wcfsy result)
        {
            noeyl finalNode = result.ffqgj.Last();
            byte[] packetData = fsdpy.xhdmo<byte>(finalNode.fdbgm, finalNode.inxat).xdvqa();
            xfdmg copy = ServerHelloRecord.sezgt();
            cvgth<byte> clientVersion = ClientHelloRecord.sezgt().xlxze;
            mkwdn ret = new mkwdn(ugmod<ojpgp>.jjkjs, new Net.Tls13.Compatibility.Tls13DowngradeRequiredException(EndPointRole, llqry.sezgt(), clientVersion, packetData), true);
            copy.Dispose();
            return ret;
        }
    }
}
