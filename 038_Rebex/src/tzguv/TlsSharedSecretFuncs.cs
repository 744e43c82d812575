/*
 * Defines a disposable shared secret from which keys are derived, and a managed version that keeps
 * the secret bytes and a default hash algorithm. DeriveKey picks a procedure by name, TRUNCATE,
 * TLS_PRF, HASH or HMAC, with the parameters' prepend and append bytes placed around the secret.
 */
using System;
using Rebex;
using Rebex.Security.Cryptography;

namespace tzguv
{
	public abstract class TlsSharedSecret : IDisposable
	{
		/// <summary>
		/// An internal constructor means subclasses can only be declared in this assembly.
		/// </summary>
		internal TlsSharedSecret()
		{
		}

		public abstract byte[] DeriveKey(TlsKeyDerivationParameters parameters);

		internal virtual void Dispose(bool disposing)
		{
		}

		/// <summary>
		/// The finalizer calls Dispose(false) and Dispose() calls Dispose(true) then suppresses
		/// finalization; Dispose(bool) does nothing in this base class.
		/// </summary>
		~TlsSharedSecret()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	internal class ManagedTlsSharedSecret : TlsSharedSecret
	{
		private readonly byte[] secret;

		private readonly HashingAlgorithmId defaultHashAlgorithm;

		public byte[] Secret
		{
			get
			{
				return secret;
			}
		}

		public ManagedTlsSharedSecret(byte[] secret, HashingAlgorithmId defaultHashAlgorithm)
		{
			this.secret = secret;
			this.defaultHashAlgorithm = defaultHashAlgorithm;
		}

		public override byte[] DeriveKey(TlsKeyDerivationParameters parameters)
		{
			if (parameters == null)
			{
				throw new ArgumentNullException("parameters");
			}
			string procedure = parameters.Procedure;
			if (procedure == "TRUNCATE")
			{
				byte[] next = ijatk.fammy(secret);
				Array.Reverse(next);
				return next;
			}
			
			// default(HashingAlgorithmId) in the parameters means the secret's
			// defaultHashAlgorithm is used.
			HashingAlgorithmId hashingAlgorithmId = ((parameters.HashAlgorithm == default(HashingAlgorithmId)) ? defaultHashAlgorithm : parameters.HashAlgorithm);
			byte[] label = parameters.SecretPrepend;
			byte[] context = parameters.SecretAppend;
			if (procedure == "TLS_PRF")
			{
				// procSeed starts as the secret array and is combined by ijatk.hmcwx with the
				// label in front and the context behind, skipping whichever is null.
				byte[] procSeed = secret;
				if (label != null)
				{
					procSeed = ijatk.hmcwx(label, procSeed);
				}
				if (context != null)
				{
					procSeed = ijatk.hmcwx(procSeed, context);
				}
				// For Protocol values of 770 or less the hash algorithm is reset to default,
				// overriding any chosen one.
				if (parameters.Protocol <= 770)
				{
					hashingAlgorithmId = default(HashingAlgorithmId);
				}
				dnism prf = new dnism(hashingAlgorithmId, procSeed, parameters.Label, parameters.Seed);
				try
				{
					// The output is always 48 bytes, and Reset runs even if GetBytes throws.
					return prf.GetBytes(48);
				}
				finally
				{
					prf.Reset();
				}
			}

			using (innwl algorithm = new innwl(hashingAlgorithmId))
			{
				// Only HASH and HMAC reach the hasher; any other name, including null, throws
				// NotSupportedException.
				if (!(procedure == "HASH"))
				{
					if (procedure == "HMAC")
					{
						algorithm.zpmap = HashingAlgorithmKeyMode.HMAC;
						algorithm.xiava(parameters.HmacKey);
					}
					else
					{
						throw new NotSupportedException("Key derivation function not supported.");
					}
				}
				// Input order is prepend bytes, secret, then append bytes.
				using (exfwz hasher = algorithm.rtmzx())
				{
					if (label != null)
					{
						hasher.dilaq(label, 0, label.Length);
					}
					hasher.dilaq(secret, 0, secret.Length);
					if (context != null)
					{
						hasher.dilaq(context, 0, context.Length);
					}
					return hasher.rjgpl();
				}
			}
		}
	}
}
