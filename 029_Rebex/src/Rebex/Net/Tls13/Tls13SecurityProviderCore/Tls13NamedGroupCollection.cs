using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace Rebex.Net.Tls13.Tls13SecurityProviderCore
{
	/// <summary>
	/// Holds available named groups. Primarily used for lookup during keys scheduling.
	/// </summary>
	internal class Tls13NamedGroupCollection : xdhjz, IDisposable
	{
		private const string msgNamedGroup = "Unsupported named group ('{0}').";

		/// <summary>
		/// Contains supported named group collection.
		/// </summary>
		private List<fsmnz> supportedGroups;

		/// <summary>
		/// Indicates whether the collection was disposed.
		/// </summary>
		private bool disposed;

		/// <summary>
		/// Initializes a new instance of the <see cref="Tls13NamedGroupCollection"/> class.
		/// </summary>
		public Tls13NamedGroupCollection()
		{
			NewNamedGroupCollection();
			disposed = false;
		}

		/// <summary>
		/// Creates a key-exchange for given named group with given key.
		/// </summary>
		/// <param name="role">The role of participant.</param>
		/// <param name="ng">The named group.</param>
		/// <param name="privateKey">The private key.</param>
		/// <returns>Prepared key-exchange extension.</returns>
		/// <exception cref="System.ArgumentException"><paramref name="ng"/> is unsupported.</exception>
		public qllcl CreateKeyExchange(wotqy role, fsmnz ng, ugmod<AsymmetricKeyAlgorithm> privateKey)
		{
			ThrowIfDisposed();
			if (!IsSupported(ng))
				throw new ArgumentException(kmhqr.zqksg(msgNamedGroup, ldmye.rudnn(ng)));

			// An empty private key is rejected before sezgt is called on it.
			if (privateKey.cngzg)
				throw new ArgumentException(nameof(privateKey));
			return new tgxtk(privateKey.sezgt(), ng);
		}

		/// <summary>
		/// Creates a key-exchange for given named group.
		/// </summary>
		/// <param name="role">The role of participant.</param>
		/// <param name="privatePublicKeyForNamedGroup">The private public key for named group.</param>
		/// <returns>Prepared key-exchange extension.</returns>
		/// <exception cref="System.ArgumentException"><paramref name="privatePublicKeyForNamedGroup"/> is unsupported.</exception>
		public qllcl CreateKeyExchange(wotqy role, tnktn privatePublicKeyForNamedGroup)
		{
			ThrowIfDisposed();
			if (privatePublicKeyForNamedGroup == null) throw new ArgumentNullException(nameof(privatePublicKeyForNamedGroup));

			// If fzeqh is not vdbuy and tlxat has kagvq, the call goes to the private-key
			// overload, which checks support itself.
			if (!privatePublicKeyForNamedGroup.fzeqh.vdbuy)
				if (privatePublicKeyForNamedGroup.tlxat.kagvq)
					return CreateKeyExchange(role, privatePublicKeyForNamedGroup.qvucc, privatePublicKeyForNamedGroup.tlxat);
			if (!IsSupported(privatePublicKeyForNamedGroup.qvucc))
				throw new ArgumentException(kmhqr.zqksg(msgNamedGroup, ldmye.rudnn(privatePublicKeyForNamedGroup.qvucc)));
			return new htobw(role, privatePublicKeyForNamedGroup);
		}

		/// <summary>
		/// Checks whether the <see cref="fsmnz" /> is supported.
		/// </summary>
		/// <param name="ng">The named group.</param>
		/// <returns><c>true</c> if the <paramref name="ng"/> is supported; otherwise <c>false</c>.</returns>
		public bool IsSupported(fsmnz ng)
		{
			ThrowIfDisposed();
			return supportedGroups.Contains(ng);
		}

		#region Disposable

		public void Dispose()
		{
			if (disposed) return;
			Dispose(true);
			disposed = true;
		}

		protected void Dispose(bool releaseManagedResources)
		{
			if (!releaseManagedResources) return;
			// Clearing the list makes later IsSupported calls false, but ThrowIfDisposed already
			// fails them first.
			supportedGroups.Clear();
		}

		protected virtual void ThrowIfDisposed()
		{
			if (disposed)
				izgcz.cdzli(GetType());
		}

		#endregion

		
		/// <summary>
		/// Instantiates the collection of named groups to default setting.
		/// </summary>
		private void NewNamedGroupCollection()
		{
			// The list order has no effect here, because only Contains is used on it.
			supportedGroups = new List<fsmnz>
			{
				fsmnz.Secp256r1,
				fsmnz.Secp384r1,
				fsmnz.Secp521r1,
				fsmnz.BrainpoolP256r1Tls13,
				fsmnz.BrainpoolP384r1Tls13,
				fsmnz.BrainpoolP512r1Tls13,
				fsmnz.Ffdhe2048,
				fsmnz.Ffdhe3072,
				fsmnz.Ffdhe4096,
				fsmnz.Ffdhe6144,
				fsmnz.Ffdhe8192,
				fsmnz.X25519,
				fsmnz.X25519MlKem768,
				fsmnz.Secp256r1MlKem768,
				fsmnz.Secp384r1MlKem1024
			};
		}
	}
}
