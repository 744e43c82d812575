/*
 * Builds the pre-shared-key extension (cjzit, wrapped in a yyvzr tagged ClientHello) for a client
 * hello. yqrtt asks the whfyw for entries with early secrets, then has ltldv compute one binder
 * value per entry over the cookie and the hello's xrkqo, and apply the extension through dhbdl. On
 * success, the new hello and the entries are returned together as a wkjbc; on failure, the failure
 * value is passed on. cmgjr builds the same extension shape from lvmhq values, filling each binder
 * slot from yjwjg.fouts instead of hashing.
 */
using System.Linq;

namespace idwzl
{
    internal static class fwnyy
    {
        public static pkmnu<wkjbc> yqrtt(gfoqx clientHello, zszws repository, gplik<lvmhq> clientHelloMessage1,
                                          gplik<deasi> cipherSuite1, whfyw helloRetryRequestProcessor,
                                          qusux hashProcessor)
        {
            // supgy<byte>.jyiin is used as the cookie both here and in the ltldv call below.
            gplik<gqeoo> earlyTicketsWithEarlySecret =
                helloRetryRequestProcessor.cdgdb(clientHelloMessage1, supgy<byte>.jyiin,
                                                  repository.vlowk());
            pkmnu<gfoqx> updatedClientHello = ltldv(clientHello, earlyTicketsWithEarlySecret, cipherSuite1,
                                                         supgy<byte>.jyiin, hashProcessor);

            // rjdxr selects the success path, which takes vmzwh; otherwise oooll carries the
            // failure back to the caller.
            if (updatedClientHello.rjdxr)
            {
                return new wkjbc(updatedClientHello.vmzwh, earlyTicketsWithEarlySecret);
            }
            else
            {
                return updatedClientHello.oooll;
            }
        }

        public static pkmnu<gfoqx> ltldv(gfoqx clientHello, gplik<gqeoo> earlyTicketsWithEarlySecret,
                                           gplik<deasi> cipherSuite1Offered, supgy<byte> cookie,
                                           qusux hashProcessor)
        {
            gplik<cryqe> binders;
            // The input is computed once and reused, so every entry's binder is taken over the
            // same bytes.
            supgy<byte> binderInput = pncid.wihis<byte>(cookie, clientHello.xrkqo);
            // A single entry gives one binder. Otherwise there is one binder per entry in itptk
            // order, each made with that entry's hash kind cast to npcyc and its dselj value.
            if (earlyTicketsWithEarlySecret.ugpij)
            {
                binders =
                  hashProcessor.sxgzf((npcyc)earlyTicketsWithEarlySecret.oreul.nsglk.snnwf.tppfj, binderInput,
                                       earlyTicketsWithEarlySecret.oreul.dselj);
            }
            else
            {
                binders =
                  earlyTicketsWithEarlySecret.itptk.Select(
                    item => hashProcessor.sxgzf((npcyc)item.nsglk.snnwf.tppfj, binderInput,
                                                 item.dselj)).ToArray();
            }

            yyvzr addBindersExtension = new yyvzr(new cjzit(cipherSuite1Offered, binders), hbord.ClientHello);

            return clientHello.dhbdl(addBindersExtension);
        }

        /// <summary>
        /// Produces one deasi and one cryqe per lvmhq, in the same order, so the two arrays passed
        /// to cjzit have equal length.
        /// </summary>
        public static yyvzr cmgjr(gplik<lvmhq> cipherSuites)
        {
            gplik<deasi> suitesToFill;
            gplik<cryqe> externalPskContexts;

            if (cipherSuites.ugpij)
            {
                lvmhq clientHello = cipherSuites.oreul;
                suitesToFill = new deasi(clientHello.osxfk.czdgg, clientHello.msgnx);
                externalPskContexts =
                  new cryqe(yjwjg.fouts(clientHello.dwzkz.mxrsr));
            }
            else
            {
                suitesToFill = cipherSuites.itptk.Select(ticket =>
                                                           new deasi(
                                                             ticket.osxfk.czdgg,
                                                             ticket.msgnx)).ToArray();
                externalPskContexts = cipherSuites.itptk.Select(ticket =>
                {
                    supgy<byte> emptyHash =
                      yjwjg.fouts(ticket.dwzkz.mxrsr);
                    return new cryqe(
                      emptyHash);
                }).ToArray();
            }

            cjzit pskExtension = new cjzit(suitesToFill, externalPskContexts);

            yyvzr emptyBinders = new yyvzr(pskExtension, hbord.ClientHello, true);
            return emptyBinders;
        }
    }
}
