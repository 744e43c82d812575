/*
 * Builds hello parameters that carry a ticket extension, in two steps. epbrk asks the lbrcr for
 * tickets with early secrets and passes them to qzvgt. qzvgt derives binders from a hash, builds
 * one entry per ticket through the fcegq, and attaches the resulting asqjr with docqg. epbrk then
 * pairs the new hello with the same tickets in an xbmnl. ftjlx builds the other kind of asqjr from
 * tpvcr data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace niwbg
{
	internal static class semrq
	{
		public static aydjw<xbmnl> epbrk(
			afgav helloParameters,
			ryliw group,
			IEnumerable<tpvcr> serverParams,
			gaksa<hnzzw> offeredProtocolVersions,
			lbrcr handshakeContext,
			fcegq logger)
		{
			// An empty byte buffer and the group's okgav() value select the tickets.
			var ticketsWithEarlySecrets = handshakeContext.zuuge(serverParams, gaksa<byte>.vfdrl, group.okgav());
			// The empty buffer becomes qzvgt's bindersHash. cbrnc.zobpj maps the aydjw<afgav>
			// result into an xbmnl.
			return cbrnc.zobpj<afgav, xbmnl>(qzvgt(helloParameters, ticketsWithEarlySecrets, offeredProtocolVersions, gaksa<byte>.vfdrl, logger), hello => new xbmnl(hello, ticketsWithEarlySecrets));
		}

		public static aydjw<afgav> qzvgt(
			afgav helloParameters,
			IEnumerable<vvsoh> ticketSecretsById,
			gaksa<hnzzw> offeredProtocolVersions,
			gaksa<byte> bindersHash,
			fcegq logger)
		{
			// The same binders object is shared by every ticket entry.
			var binders = dkchg.pxmek(bindersHash, helloParameters.uzpyg);
			var extension = new asqjr(new fhwcq(offeredProtocolVersions, ticketSecretsById.Select(ticket => new wsbcl<xkrud, HashingAlgorithmId>(ticket.tiphl.xnogg.kymho, ticket.qlate)).Select(pair => logger.ywwii((jgxaz)pair.oagiw, binders, pair.raqwv)).ToArray()));
			return helloParameters.docqg(extension);
		}

		public static asqjr ftjlx(IEnumerable<tpvcr> clientTicketDataList)
		{
			// The list is enumerated twice, and the two arrays line up by position. The final true
			// selects the asqjr variant.
			var extension = new asqjr(new fhwcq(clientTicketDataList.Select(ticketData => new hnzzw(ticketData.ilfhc.mdzfv, ticketData.ahqbp)).ToArray(), clientTicketDataList.Select(ticketData => new qeknh(nzihe.agoee(ticketData.cwhke.jmvel))).ToArray()), true);
			return extension;
		}
	}

	internal class xbmnl
	{
		private afgav newClientHello;
		private IEnumerable<vvsoh> earlySecretTickets;
		/// <summary>
		/// Both arguments are required; null throws before either property is set.
		/// </summary>
		public xbmnl(afgav newClientHelloMessage, IEnumerable<vvsoh> ticketsWithEarlySecrets)
		{
			if (newClientHelloMessage is null)
				throw new ArgumentNullException(nameof(newClientHelloMessage));
			if (ticketsWithEarlySecrets is null)
				throw new ArgumentNullException(nameof(ticketsWithEarlySecrets));

			astvn = newClientHelloMessage;
			flfyy = ticketsWithEarlySecrets;
		}

		public afgav astvn { 
			get { return newClientHello; }
			private set { newClientHello = value; }
		}

		public IEnumerable<vvsoh> flfyy
		{
			get { return earlySecretTickets;}
			private set { earlySecretTickets = value; }
		}
	}
}
