using Rebex;
using Rebex.Security.Cryptography;
using Rebex.Net;

namespace rtuin
{
	/// <summary>
	/// Diffie-Hellman group-exchange-based key negotiation.
	/// </summary>
	internal class nyyuy : ixwja
	{
		private readonly int groupSize;
		private readonly HashingAlgorithmId hashId;

		/// <summary>
		/// Initializes a new instance of the <see cref="nyyuy" /> class.
		/// </summary>
		/// <param name="group">Size of the group in bits.</param>
		/// <param name="hostKeyAlgorithm">Host key signature algorithm.</param>
		/// <param name="hashAlgId">Hash algorithm.</param>
		public nyyuy(int group, string hostKeyAlgorithm, HashingAlgorithmId hashAlgId) : base(hostKeyAlgorithm)
		{
			groupSize = group;
			hashId = hashAlgId;
		}

		/// <summary>
		/// Runs one client-side exchange: send the client public value, read the server reply,
		/// derive the shared secret, then hash the transcript and verify the server signature. A
		/// failed check is thrown, not returned.
		/// </summary>
		public override void pkjwb(SshSession session, byte[] clientVersion, byte[] serverVersion, byte[] clientKexInit, byte[] serverKexInit, out zvzxw keyDeriver, out byte[] exchangeHash, out SshPublicKey serverKey)
		{
			session.lvvfe(LogLevel.Debug, "Negotiating key.");

			// Declared outside the using block because the transcript hash and signature check run
			// after the algorithm is disposed.
			byte[] signature;
			byte[] hostKey;
			byte[] clientPublic;
			byte[] serverPublic;

			using (var algorithm = new AsymmetricKeyAlgorithm())
			{
				// get group parameters
				var parameters = AsymmetricKeyAlgorithm.cxnyq(groupSize);
				// The group must be imported first, because KeySize and the public value below
				// come from it.
				algorithm.ImportKey(parameters);

				var minimumSize = session.Parameters.MinimumDiffieHellmanKeySize;
				var primeSize = algorithm.KeySize;
				session.lgskl(LogLevel.Debug, "Using {0}-bit Diffie-Hellman prime (minimum allowed size is {1} bits).",
					primeSize, minimumSize);

				// create local public value
				clientPublic = ixwja.qhvgv(algorithm.aoivn());

				// send DH request
				var request = new wcwpj(clientPublic);
				session.uwdnn(request, true);

				// get response

				var response = session.rrrwo(cbxcd.fybfm);
				var reply = new rupwn(response, 0, response.Length, EncodingTools.ASCII);

				signature = reply.bkrpm();
				hostKey = reply.qugko();

				// get server's public value
				serverPublic = reply.iurxf();
				var sharedSecret = ixwja.qhvgv(algorithm.kopki(serverPublic));

				// The deriver is built from the secret bytes, not the algorithm object, so it does
				// not depend on the algorithm after disposal.
				keyDeriver = new xpjup(hashId, sharedSecret);
			}

			// now it's time to exchange hash

			// hash parts of it
			dhrik(session);
			// The server hashes the same seven fields in the same order. Reordering or omitting
			// one changes the exchange hash, and the signature check then fails.
			var stream = new System.IO.MemoryStream();
			ixwja.accst(stream, clientVersion);
			ixwja.accst(stream, serverVersion);
			ixwja.accst(stream, clientKexInit);
			ixwja.accst(stream, serverKexInit);
			ixwja.accst(stream, hostKey); // n
			ixwja.accst(stream, clientPublic); // x
			ixwja.accst(stream, serverPublic); // y

			// calculate exchange hash
			exchangeHash = keyDeriver.awcdr(stream.ToArray(), null);

			// verify signature
			var error = xuurx(hostKey, exchangeHash, signature, out serverKey);
			if (error != null)
				throw error;
		}
	}
}
