/*
 * Builds the pre-shared key extension that a client adds to its hello. mdqhw derives tickets from
 * the supplied keys; cwcqj then computes one binder per ticket and attaches the extension, and the
 * outcome pairs the new hello with those same tickets. siocy builds an extension directly from the
 * keys, taking its binders from pxbmd.zwgst instead of cryptoService.
 */
using System.Collections.Generic;
using System.Linq;
using Rebex.Security.Cryptography;

namespace gjgit
{
    static class snafg
    {
        public static ovpwz<iyvpw> mdqhw(zywmx clientHello, hjcnw clientAttestor, IEnumerable<mvuxu> preSharedKeys, fdcts<ivzjb> pskKeyExchangeModes, yafqr tlsDerivationService, pdvqj cryptoService)
        {
            IEnumerable<empke> tickets = tlsDerivationService.agcsj(preSharedKeys, fdcts<byte>.nxvvz, clientAttestor.mlnau());

            return ncavr.jbxpg<zywmx, iyvpw>(cwcqj(clientHello, tickets, pskKeyExchangeModes, fdcts<byte>.nxvvz, cryptoService), (newClientHello) =>
            new iyvpw(newClientHello, tickets));
        }

        public static ovpwz<zywmx> cwcqj(zywmx clientHello, IEnumerable<empke> tickets, fdcts<ivzjb> pskKeyExchangeMode, fdcts<byte> hashBinders, pdvqj cryptoService)
        {
            // This reassignment runs before the Select lambdas are forced by ToArray. Because the
            // lambdas capture the parameter, every binder uses the value combined with
            // clientHello.qcptl.
            hashBinders = zaaxh.qzsqv<byte>(hashBinders, clientHello.qcptl);

            // Binders follow ticket order, one per ticket. Each is computed by dwaaq from the
            // ticket's sorjq.euqyz.lvqmt and its own ywkjv hash.
            bxszj[] binders = System.Linq.Enumerable.ToArray<bxszj>(System.Linq.Enumerable.Select<ohyyv<jecfq, HashingAlgorithmId>, bxszj>(
            System.Linq.Enumerable.Select<empke, ohyyv<jecfq, HashingAlgorithmId>>(tickets, (ticket) =>
            new ohyyv<jecfq, HashingAlgorithmId>(ticket.sorjq.euqyz.lvqmt, ticket.ywkjv)), (pair) =>
            cryptoService.dwaaq((lrhpi) pair.irdwx, hashBinders, pair.uyprk)));

            // The ivzjb list goes where siocy puts identities. This extension omits the true flag
            // that siocy passes.
            aiwms extension = new aiwms(new yisdn(pskKeyExchangeMode, (fdcts<bxszj>) binders));
            return (ovpwz<zywmx>) clientHello.cskhg(extension);
        }

        public static aiwms siocy(IEnumerable<mvuxu> pskIdentity)
        {
            ivzjb[] identities = System.Linq.Enumerable.ToArray<ivzjb>(System.Linq.Enumerable.Select<mvuxu, ivzjb>(pskIdentity, (key) =>
            new ivzjb(key.njuac.fnddq, key.korlc)));

            bxszj[] binders = System.Linq.Enumerable.ToArray<bxszj>(System.Linq.Enumerable.Select<mvuxu, bxszj>(pskIdentity, (key) =>
            new bxszj(pxbmd.zwgst(key.gqzun.ihgbx))));

            yisdn extensionData = new yisdn((fdcts<ivzjb>) identities, (fdcts<bxszj>) binders);

            return new aiwms(extensionData, true);
        }
    }
}
