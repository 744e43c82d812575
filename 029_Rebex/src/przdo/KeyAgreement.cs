/*
 * Computes a shared secret from a peer's data using a private key it owns. ComputeSecret branches
 * on the key's algorithm id: id 3, which NamedGroupExtensions gives to the FFDHE groups, takes the
 * DH path, and every other id takes the EC path. Dispose disposes the key, and later access
 * throws.
 */
using System;
using System.Net.Sockets;
using mpufw;
using przdo;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;
using Rebex;

namespace przdo
{
	internal class KeyAgreement : fgnoa, IDisposable
	{
		public KeyAgreement(ltfaq key, ealom id)
		{
			if (key == null)
			{
				throw new ArgumentNullException(gp.he(42440));
			}
			this.key = key;
			this.groupId = id;
			this.disposed = false;
		}

		public ltfaq Key
		{
			get
			{
				this.ThrowIfDisposed();
				return this.key;
			}
		}

		public qrfuh ComputeSecret(ArrayView<byte> data, pfcpi @params)
		{
			this.ThrowIfDisposed();
			if (this.Key.ejwoe != (AsymmetricKeyAlgorithmId)3)
			{
				return this.ComputeEcSecret(data, @params);
			}
			return this.ComputeDhSecret(data, @params);
		}

		public void Dispose()
		{
			if (this.disposed)
			{
				return;
			}
			// Key is read before disposed is set, so ThrowIfDisposed does not fire here.
			ltfaq key = this.Key;
			if (key != null)
			{
				this.Key.Dispose();
			}
			this.disposed = true;
		}

		private qrfuh ComputeEcSecret(ArrayView<byte> data, pfcpi @params)
		{
			qrfuh result;
			// The object from ahugt exists only for this one kdtjp call and is disposed right
			// after it.
			using (xlyvk agreement = this.Key.ahugt(data.CoalesceToArray()))
			{
				result = new qrfuh(agreement.kdtjp(@params));
			}
			return result;
		}

		private qrfuh ComputeDhSecret(ArrayView<byte> data, pfcpi @params)
		{
			qqbse parameters;
			// GetFfdheGroup yields default(howad) when groupId lies outside 256..260. A missing
			// parameter set throws Tls13HandshakeException.
			if (!uzsyw.hzsgc(NamedGroupExtensions.GetFfdheGroup(this.groupId), out parameters))
			{
				throw new Tls13HandshakeException(gp.he(42455));
			}
			byte[] secret = this.Key.nttnk(data.CoalesceToArray());
			// The raw secret goes through mzwzo.xnrdn, using the byte length of parameters.sgnxr,
			// before it reaches hzjtq.hxenb.
			secret = mzwzo.xnrdn(secret, parameters.sgnxr.Length);
			return new qrfuh(hzjtq.hxenb(@params.xcsox, new mvnro(secret), (int)kcysh.twfbp(@params.mvydz), @params.mvydz));
		}

		private void ThrowIfDisposed()
		{
			if (this.disposed)
			{
				ytzsi.fybps(base.GetType());
			}
		}

		private readonly ltfaq key;

		private readonly ealom groupId;

		private bool disposed;
	}
}
