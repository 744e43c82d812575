/*
 * Builds the pre-shared-key extension for a ClientHello, which pairs identities with binders.
 * binderCalculator computes each binder from a hash of the message so far and that ticket's secret
 * material. kuxdu derives the ticket secrets through the key schedule and passes them to unfmx; on
 * success it packs the rewritten message and those secrets into sduta. tbqwx instead builds
 * binders directly from ticket data with ucuzk.rfpiw, without any message hash.
 */
using System.Linq;
using static jtxij.boysu;
using static jtxij.vmiou;
using static jtxij.hebwt;

namespace jtxij
{
    internal static class fmrup
    {
        /////////////////////////////////////////////////////////////////////////
        //
        // Add binders to ClientHello for connection with resumption PSK
        //
        /////////////////////////////////////////////////////////////////////////
        public static qovnh<sduta> kuxdu(myjcw clientHello, ktpep context, hwtyx<tzqau> tickets, hwtyx<dvhfy> identities, zshvq keySchedule, ggphg binderCalculator)
        {
            // prepare keys and orders (needed to prepare arrangement of PSK binders)
            hwtyx<tnrnj> ticketsWithEarlySecrets = keySchedule.dxjnh(tickets, zgggl<byte>.svxgm, context.yxivm());

            // The prefix given here is the same zgggl<byte>.svxgm value passed to dxjnh; unfmx
            // hashes it together with clientHello.dembf.
            qovnh<myjcw> result = unfmx(clientHello, ticketsWithEarlySecrets, identities, zgggl<byte>.svxgm, binderCalculator);
            if (result.ymtsl)
                return new sduta(result.vyoud, ticketsWithEarlySecrets);

            // On failure the result's dpiqb is returned and converts implicitly to qovnh<sduta>,
            // so no sduta is built.
            return result.dpiqb;
        }

        public static qovnh<myjcw> unfmx(myjcw clientHello, hwtyx<tnrnj> ticketsWithEarlySecrets, hwtyx<dvhfy> identities, zgggl<byte> messagePrefix, ggphg binderCalculator)
        {
            zgggl<byte> partialMessageHash = szsnt.nonus(messagePrefix, clientHello.dembf);

            hwtyx<zlswu> binders;

            // When kotaw holds, the single welna entry yields one binder. Otherwise lntnp yields
            // one binder per ticket, in order, all over the same partial hash.
            if (ticketsWithEarlySecrets.kotaw)
            {
                binders = binderCalculator.lgiiv((hcxjn)ticketsWithEarlySecrets.welna.bvmii.mgswg.invdl, partialMessageHash, ticketsWithEarlySecrets.welna.bfqyx);
            }
            else
            {
                binders = ticketsWithEarlySecrets.lntnp.Select(ticket => binderCalculator.lgiiv((hcxjn)ticket.bvmii.mgswg.invdl, partialMessageHash, ticket.bfqyx)).ToArray();
            }

            ozclt pskExtension = new ozclt(new khjmz(identities, binders), upfph.ClientHello);

            // tsnan receives an extension tagged for the ClientHello message type, and its qovnh
            // result goes back to the caller unchanged.
            return clientHello.tsnan(pskExtension);
        }

        public static ozclt tbqwx(hwtyx<tzqau> tickets)
        {
            hwtyx<dvhfy> identities;
            hwtyx<zlswu> binders;

            if (tickets.kotaw)
            {
                var psk = tickets.welna;
                identities = new dvhfy(psk.nhhyf.miqfh, psk.qgred);
                binders = new zlswu(ucuzk.rfpiw(psk.gcxcm.mzzmx));
            }
            else
            {
                identities = tickets.lntnp.Select(psk => new dvhfy(psk.nhhyf.miqfh, psk.qgred)).ToArray();
                binders = tickets.lntnp.Select(psk => new zlswu(ucuzk.rfpiw(psk.gcxcm.mzzmx))).ToArray();
            }

            // The extra true argument is what sets this extension apart from the one built in
            // unfmx.
            return new ozclt(new khjmz(identities, binders), upfph.ClientHello, true);
        }
    }
}
