/*
 * Message object over a byte buffer with the fixed kind zijvk.hbvit. It carries a list of botyg
 * items that both constructors start as a new list and that xzmin hands out by reference. It takes
 * part in visitor dispatch through srkzn and answers every lyffj member with a fixed value, itself
 * included.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;

using static jtxij.hebwt;
using static jtxij.boysu;

namespace jtxij
{
    internal class agikq : ywbdr, lyffj, srkzn
    {
        private readonly List<botyg> gdrct;

        public agikq(zgggl<byte> data, int count, long position, CancellationTokenSource cancellationSource) :
            base(zijvk.hbvit, data, count, position, cancellationSource)
        {
            gdrct = new List<botyg>();
        }

        public agikq(zgggl<byte> data, vfxou<int> sequence, int offset, int length, CancellationToken cancellationToken, CancellationTokenSource cancellationSource) :
            base(zijvk.hbvit, data, sequence, offset, length, cancellationToken, cancellationSource, -1)
        {
            gdrct = new List<botyg>();
        }

        Task srkzn.tmull(hyzqx visitor)
        {
            return visitor.usmdi(this);
        }

        ywbdr lyffj.epqjo => this;
        ivkgc lyffj.sbttr => ivkgc.nttmm;
        xryaz lyffj.giwua => null;
        bool lyffj.fdrdr => false;
        zgggl<byte> lyffj.qohmp => zgggl<byte>.svxgm;

        /// <summary>
        /// Returns the same list instance, so callers add to or read the items in place.
        /// </summary>
        public List<botyg> xzmin => gdrct;
    }
}
