/*
 * Creates KeyAgreement objects for a fixed list of twelve named groups. These are the same groups
 * as the keys of the NamedGroupExtensions table, so adding a group to one list means adding it to
 * the other. An unsupported group, or a key whose ufeas is true, throws ArgumentException. After
 * Dispose the list is cleared and every public method throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using mpufw;
using przdo;

namespace przdo
{
	internal class KeyAgreementProvider : uhqyo, IDisposable
	{
		public KeyAgreementProvider()
		{
			this.InitializeSupportedGroups();
			this.disposed = false;
		}

		public fgnoa CreateKeyAgreement(ealom id, krgyz<ltfaq> key)
		{
			this.ThrowIfDisposed();
			if (!this.IsSupported(id))
			{
				throw new ArgumentException(roihn.ihwnc(gp.he(42048), xhsyu.qavra(new ealom?(id))));
			}
			if (key.ufeas)
			{
				throw new ArgumentException(gp.he(15133));
			}
			// The value from key.zqxrh() passes to the new KeyAgreement, which disposes it when it
			// is disposed itself.
			return new KeyAgreement(key.zqxrh(), id);
		}

		public bool IsSupported(ealom id)
		{
			this.ThrowIfDisposed();
			return this.supportedGroups.Contains(id);
		}

		public void Dispose()
		{
			if (this.disposed)
			{
				return;
			}
			this.Dispose(true);
			this.disposed = true;
		}

		protected void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.supportedGroups.Clear();
			}
		}

		protected virtual void ThrowIfDisposed()
		{
			if (this.disposed)
			{
				ytzsi.fybps(base.GetType());
			}
		}

		private void InitializeSupportedGroups()
		{
			List<ealom> collection = new List<ealom>
			{
				ealom.Secp256r1,
				ealom.Secp384r1,
				ealom.Secp521r1,
				ealom.BrainpoolP256r1Tls13,
				ealom.BrainpoolP384r1Tls13,
				ealom.BrainpoolP512r1Tls13,
				ealom.Ffdhe2048,
				ealom.Ffdhe3072,
				ealom.Ffdhe4096,
				ealom.Ffdhe6144,
				ealom.Ffdhe8192,
				ealom.X25519
			};
			this.supportedGroups = new List<ealom>(collection);
		}

		private const string UnsupportedNamedGroupMessage = "Unsupported named group ('{0}').";

		private List<ealom> supportedGroups;

		private bool disposed;
	}
}
