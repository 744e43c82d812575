/*
 * Defines an internal subclass of jvdsa that hands its provider and path mapping to the base
 * constructor, calls dqbxi before reading teyfw, and delegates cudsi to dzvti.ndhjt, passing
 * itself as well.
 */
using dhxys;
using dqbxi;
using gdlql;
using gicoy;
using gkopp;
using grgzo;
using hfxnl;
using hogbr;
using hzizv;
using ikswi;
using jhdph;
using jttht;
using kvbwo;
using lobsi;
using lrbqb;
using mavsq;
using ncabr;
using nemao;
using nmpjh;
using nowss;
using nupte;
using ogygr;
using otwlo;
using oysil;
using psogt;
using pvyix;
using qndlk;
using qosmz;
using qtgal;
using qypqw;
using rfpon;
using rmlqg;
using sfjrj;
using snnbr;
using udhmr;
using umkgg;
using vugfn;
using vyxaq;
using wijmu;
using wlovz;
using xfrcv;
using xqjks;
using xqnkj;

namespace ewnwp {
    internal class MappedVirtualFileSystem : jvdsa {
        public MappedVirtualFileSystem(crycr vfsProvider, iadrr pathMapping) : base(vfsProvider, pathMapping) {
        }

        public override string teyfw {
            get {
                // The call runs on every read of teyfw and always comes before lgrge.pltiz.ktiol
                // is read.
                dqbxi();
                return lgrge.pltiz.ktiol;
            }
        }

        protected override nxxgo cudsi(nxxgo node, dzpsx context) {
            // Passing this gives dzvti.ndhjt this instance along with the node and context. Its
            // result is returned as is.
            return dzvti.ndhjt(node, context, this);
        }
    } // class MappedVirtualFileSystem
} // namespace ewnwp
