/*
 * Handshake state that forms a tree through Parent and Children and is identified by Id. Each
 * Handle method accepts one kind of message and returns the same wrapper type, so a dispatcher can
 * route every parsed message to its matching handler. Secrets are fetched per key schedule type,
 * and CurrentSecret gives the latest one. Abort ends the state outside the normal message flow.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Tls13.CryptoServices;

namespace idwzl
{

	internal interface IHandshakeState : IDisposable
	{

		bhxnk Group { get; }

		HandshakeStage Stage { get; }

		long Id { get; }

		IEnumerable<IHandshakeState> Children { get; }

		kfstl<IHandshakeState> Parent { get; }

		IEnumerable<yrfrw> Extensions { get; }

		kfstl<rhoes> CurrentSecret { get; }

		pkmnu<cahte> HandleClientHello(xsbiv message);

		pkmnu<cahte> HandleServerHello(uulod message);

		pkmnu<cahte> HandleHelloRetryRequest(uwdws message);

		pkmnu<cahte> HandleEncryptedExtensions(fvknb message);

		pkmnu<cahte> HandleCertificateRequest(msbxb message);

		pkmnu<cahte> HandleCertificate(mhvlq message);

		pkmnu<cahte> HandleCertificateVerify(vjncd message);

		pkmnu<cahte> HandleFinished(vuuew message);

		pkmnu<cahte> HandleNewSessionTicket(nhthe message);

		pkmnu<cahte> HandleEndOfEarlyData(gfoqx message);

		pkmnu<cahte> HandleKeyUpdate(ldwhr message);

		pkmnu<cahte> HandleAlert(jwdnp message);

		pkmnu<cahte> HandleApplicationData(ypqey message);

		pkmnu<cahte> HandleChangeCipherSpec(kojtm message);

		pkmnu<cahte> HandleCloseNotify(qutql message);

		pkmnu<cahte> HandleTimeout(vbnpp message);

		pkmnu<cahte> HandleError(pmtvs message);

		/// <summary>
		/// Read and write secrets are fetched separately because each direction of a TLS connection
		/// protects its records with its own keys.
		/// </summary>
		kfstl<rhoes> GetReadSecret(KeySchedule.KeyScheduleType scheduleType);

		kfstl<rhoes> GetWriteSecret(KeySchedule.KeyScheduleType scheduleType);

		void Abort();
	}
}
