/*
 * Builds and checks the authentication messages of a TLS handshake: request checks that return a
 * failed result with a fixed text, a Certificate message, a CertificateVerify message and a
 * verify-data message. lleqf picks an identity through gannn, queues and sends the Certificate
 * message, then chains into AddCertificateVerify. yqzmd builds its message through
 * CreateVerifyDataMessage and queues it through AddMessage. Every builder appends to the caller's
 * messages list and records sent messages in the shared stq transcript, so the order of the calls
 * decides what each later hash covers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex;
using System.Collections;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace idwzl
{
	internal static class baaqa
	{
		private const string SignatureAlgorithmsRequired = "Required one SignatureAlgorithms extension.";

		private const string NoCertificateSelectable = "No certificate can be selected.";

		public const string zhprz = "Certificate request context should have zero length.";

		public const string hzwms = "Certificate request context cannot be empty.";

		public static pkmnu<bcxzt> qrxak(uwdws request)
		{
			// Fails when the request's pcznj lookup for hknxx.shhvg reports cwbhq, so later code
			// can call mfxef() on that lookup.
			if (request.pcznj(hknxx.shhvg).cwbhq)
			{
				return ohuvg.sejeg("AuthMessagesCommonLogic/checkSignatureAlgorithmsExtension - Required one SignatureAlgorithms extension.");
			}
			return bcxzt.wleup;
		}

		public static pkmnu<bcxzt> qqdjf(uwdws request)
		{
			// Any context length above zero fails, so a one-byte context is rejected.
			if (request.zitzh.gecka > 0)
			{
				return ohuvg.sejeg("AuthMessagesCommonLogic/CheckIsEmptyCertificateRequestContext - Certificate request context should have zero length.");
			}
			return bcxzt.wleup;
		}

		public static pkmnu<bcxzt> xampp(uwdws request)
		{
			// The opposite rule of qqdjf: only a zero length fails.
			if (request.zitzh.gecka == 0)
			{
				return ohuvg.sejeg("AuthMessagesCommonLogic/CheckIsNonEmptyCertificateRequestContext - Certificate request context cannot be empty.");
			}
			return bcxzt.wleup;
		}

		public static pkmnu<kfstl<CertificateChain>> lleqf(kfstl<uwdws> filter, supgy<CertificateChain> identities, rhoes certificateRequest, bool mustEncrypt, List<bdvub> messages, enyib certificateSigner, ekrht stq, iisgb pct, supgy<gxwsi> advertisedHashingAlgorithmIds, supgy<gxwsi> advertisedSignatureSchemes, cjbnu logger)
		{
			bhxnk connectionEnd = pct.dqvqn;
			// The mjawx branches are the ones that log client certificate messages.
			if (connectionEnd == bhxnk.mjawx)
			{
				// With no filter on this end, nothing is queued or sent and an empty result is
				// returned at once.
				if (filter.cwbhq)
				{
					return gfueo.mfrbu<CertificateChain>();
				}
				logger.tbmai(LogLevel.Info, "TLS", "Client certificate authentication was requested.");
			}
			kfstl<CertificateChain> identity = baaqa.gannn(certificateSigner, identities, filter, connectionEnd, advertisedHashingAlgorithmIds, advertisedSignatureSchemes);
			// On the mjawx end a missing identity is only logged and an empty Certificate message
			// is still sent. On the other end it is an error.
			if (connectionEnd == bhxnk.mjawx)
			{
				if (identity.znyfr)
				{
					Rebex.Security.Certificates.Certificate certificate = identity.mfxef().LeafCertificate;
					if (certificate != null)
					{
						nfitb.qdsgh(logger, LogLevel.Info, "TLS", "Suitable client certificate is available ('{0}').", certificate.GetSubject());
					}
					else
					{
						logger.tbmai(LogLevel.Info, "TLS", "No suitable client certificate is available.");
					}
				}
				else
				{
					logger.tbmai(LogLevel.Info, "TLS", "No suitable client certificate is available.");
				}
			}
			else if (identity.cwbhq)
			{
				return ohuvg.ygjql("No certificate can be selected.");
			}
			// Without an identity both the entry list and the context fall back to empty
			// sequences.
			supgy<dqxzw> certificateEntries = (identity.znyfr ? certificateSigner.uqdlj(identity.mfxef()) : supgy<dqxzw>.jyiin);
			fvknb certificateMessage = new fvknb(filter.znyfr ? filter.mfxef().zitzh : supgy<byte>.jyiin, certificateEntries);
			// The third argument is false, so this message never ends the flight.
			messages.Add(new bdvub(certificateMessage, certificateRequest, false, mustEncrypt));
			if (filter.znyfr)
			{
				uwdws request = filter.mfxef();
				// The request goes into stq before the Certificate message. The CertificateVerify
				// signature later reads stq.kzjfc, so this order decides what it signs.
				if (request.uaovr())
				{
					stq.fxlvy(request.ihcbd);
					stq.fxlvy(certificateMessage.ihcbd);
				}
			}
			// The result of pct.ljqca is passed to pct.pfbtp, and both are kept as a pair.
			pkmnu<jcnmx<yrfrw, yrfrw>> certificateSent = ufkpb.gfsnx<yrfrw, yrfrw, jcnmx<yrfrw, yrfrw>>(pct.ljqca(certificateMessage), new kufsw<yrfrw, pkmnu<yrfrw>>(pct.pfbtp), (yrfrw first, yrfrw second) => new jcnmx<yrfrw, yrfrw>(first, second));
			// AddCertificateVerify runs in the continuation. Its list is discarded and the chosen
			// identity becomes the result.
			return ufkpb.gfsnx<jcnmx<yrfrw, yrfrw>, List<bdvub>, kfstl<CertificateChain>>(certificateSent, new kufsw<jcnmx<yrfrw, yrfrw>, pkmnu<List<bdvub>>>((jcnmx<yrfrw, yrfrw> sent) => AddCertificateVerify(messages, mustEncrypt, filter, certificateSigner, identity, certificateRequest, stq, pct, logger)), (jcnmx<yrfrw, yrfrw> sent, List<bdvub> result) => identity);
		}

		public static kfstl<CertificateChain> gannn(enyib certificateSigner, supgy<CertificateChain> identities, kfstl<uwdws> filter, bhxnk connectionEnd, supgy<gxwsi> advertisedHashingAlgorithmIds, supgy<gxwsi> advertisedSignatureSchemes)
		{
			// Only the mjawx end uses the authority names from the request's hknxx.ewfuz
			// extension, or an empty list. identities and the advertised lists are ignored there.
			if (connectionEnd == bhxnk.mjawx)
			{
				kfstl<alioc> authoritiesExtension = ((!filter.znyfr) ? kfstl<alioc>.oacfq : filter.mfxef().pcznj(hknxx.ewfuz));
				supgy<DistinguishedName> authorities = ((!authoritiesExtension.znyfr) ? supgy<DistinguishedName>.jyiin : authoritiesExtension.mfxef().ippqf<slgvf>().ubgcr);
				return certificateSigner.phgac(authorities);
			}
			return certificateSigner.cxzgn(identities, advertisedHashingAlgorithmIds, advertisedSignatureSchemes);
		}

		public static pkmnu<List<bdvub>> yqzmd(List<bdvub> messages, bool mustEncrypt, Func<npcyc, oindw, HashingAlgorithmId, supgy<byte>> getCertificateVerifyLabel, rhoes certificateVerifyCallback, bool endOfFlight, ekrht stq, iisgb pct)
		{
			pkmnu<cjyoe<vuuew, bdvub>> added = ufkpb.dnfbb<vuuew, cjyoe<vuuew, bdvub>>(baaqa.CreateVerifyDataMessage(certificateVerifyCallback.snnwf, getCertificateVerifyLabel, stq, pct), new kufsw<vuuew, cjyoe<vuuew, bdvub>>((vuuew msg) => new cjyoe<vuuew, bdvub>(msg, AddMessage(msg, certificateVerifyCallback, messages, mustEncrypt, endOfFlight))));
			return ufkpb.dnfbb<cjyoe<vuuew, bdvub>, List<bdvub>>(added, new kufsw<cjyoe<vuuew, bdvub>, List<bdvub>>((cjyoe<vuuew, bdvub> val) => messages));
		}

		private static pkmnu<List<bdvub>> AddCertificateVerify(List<bdvub> messages, bool mustEncrypt, kfstl<uwdws> filter, enyib certificateSigner, kfstl<CertificateChain> identity, rhoes certificateRequest, ekrht stq, iisgb pct, cjbnu logger)
		{
			// No identity means no CertificateVerify, so messages is returned unchanged.
			if (identity.cwbhq)
			{
				return messages;
			}
			// The scheme list comes from the filter's request when there is one. Otherwise it
			// comes from pct.nttii.
			thfex signatureAlgorithms = ((filter.znyfr ? filter.mfxef().pcznj(hknxx.shhvg) : pct.nttii.mfxef().pcznj(hknxx.shhvg)).mfxef().ippqf<thfex>());
			zszws settings = pct.kqigz;
			supgy<gxwsi> requestedSchemes = signatureAlgorithms.ieyyb;
			supgy<gxwsi> supportedSchemes = settings.utbdd;
			// LINQ Intersect keeps the order of the requested list and drops duplicates. For
			// example, requested [A,B,C] with supported [C,A] gives [A,C].
			IEnumerable<gxwsi> intersectedAlgorithms = requestedSchemes.ijybg.Intersect<gxwsi>(supportedSchemes.ijybg);
			if (pct.dqvqn == bhxnk.mjawx)
			{
				logger.tbmai(LogLevel.Notice, "TLS", "Performing client certificate authentication.");
			}
			// The signature covers stq.kzjfc as it stands now, which already includes the
			// Certificate message added in lleqf.
			aegsv signature = certificateSigner.tmiht(identity.mfxef().LeafCertificate, intersectedAlgorithms, stq.kzjfc, pct.dqvqn);
			// This guard means bjusw.eresl is only called when Info logging is on.
			if (nfitb.lzlde(logger, LogLevel.Info))
			{
				nfitb.qdsgh(logger, LogLevel.Info, "TLS", "Generated CertificateVerify message with {0} signature.", bjusw.eresl(signature.blasf));
			}
			msbxb verifyMessage = new msbxb(signature.blasf, signature.qxlzp);
			messages.Add(new bdvub(verifyMessage, certificateRequest, false, mustEncrypt));
			pkmnu<xuugj<yrfrw, yrfrw>> verifySent = ufkpb.gfsnx<yrfrw, yrfrw, xuugj<yrfrw, yrfrw>>(pct.ljqca(verifyMessage), new kufsw<yrfrw, pkmnu<yrfrw>>(pct.pfbtp), (yrfrw first, yrfrw second) => new xuugj<yrfrw, yrfrw>(first, second));
			// The CertificateVerify is added to stq only after it has been sent, so the hash
			// signed above does not include it.
			return ufkpb.gfsnx<xuugj<yrfrw, yrfrw>, bcxzt, List<bdvub>>(verifySent, new kufsw<xuugj<yrfrw, yrfrw>, pkmnu<bcxzt>>((xuugj<yrfrw, yrfrw> sent) => AppendToTranscript(stq, filter, verifyMessage)), (xuugj<yrfrw, yrfrw> sent, bcxzt done) => messages);
		}

		private static pkmnu<bcxzt> AppendToTranscript(ekrht stq, kfstl<uwdws> filter, msbxb cvm)
		{
			// Without a filter, stq is left untouched.
			if (filter.cwbhq)
			{
				return bcxzt.wleup;
			}
			if (filter.mfxef().uaovr())
			{
				stq.fxlvy(cvm.ihcbd);
			}
			return bcxzt.wleup;
		}

		private static pkmnu<vuuew> CreateVerifyDataMessage(cnlbt psk, Func<npcyc, oindw, HashingAlgorithmId, supgy<byte>> getLabel, ekrht stq, iisgb pct)
		{
			oindw transcriptHash = stq.kzjfc;
			// The mjawx end passes psk.srged and the other end passes psk.dliou. The transcript
			// hash is read before this message is sent.
			supgy<byte> verifyData = getLabel((pct.dqvqn == bhxnk.mjawx) ? ((npcyc)psk.srged) : ((npcyc)psk.dliou), transcriptHash, stq.ymwuv);
			vuuew verifyMessage = new vuuew(verifyData);
			// Unlike the other send chains, pct.pfbtp gets verifyMessage itself, not the result of
			// ljqca.
			return ufkpb.gfsnx<yrfrw, yrfrw, vuuew>(pct.ljqca(verifyMessage), new kufsw<yrfrw, pkmnu<yrfrw>>((yrfrw sent) => pct.pfbtp(verifyMessage)), (yrfrw first, yrfrw second) => verifyMessage);
		}

		private static bdvub AddMessage(vuuew msg, rhoes certificateVerifyCallback, ICollection<bdvub> messages, bool mustEncrypt, bool endOfFlight)
		{
			// Unlike lleqf's entries, this one takes endOfFlight from the caller.
			bdvub message = new bdvub(msg, certificateVerifyCallback, endOfFlight, mustEncrypt);
			messages.Add(message);
			return message;
		}
	}
}
