/*
 * Holds the identities and binders of a pre-shared key offer as two lists of equal count, and
 * reads or writes them as two length-prefixed sections: identities first, then binders. The
 * constructor checks both lists before storing them, and Read relies on it for the count check
 * after parsing both sections. GetLength covers the whole encoding, while GetBindersSectionLength
 * covers only the binders section with its prefix.
 */
using Rebex;
using Rebex.Buffers;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using System;
using System.Buffers;
using System.Collections.Concurrent;

namespace mhtpo
{
	internal struct PreSharedKeyOffer : IEquatable<PreSharedKeyOffer>
	{
		public PreSharedKeyOffer(didvb<hqxur> identities, didvb<dzrcv> binders)
		{
			// A list whose tacgp is true, or any identity whose tbusz is false, is rejected;
			// binders get the same check through vrwxk.
			if (identities.tacgp || identities.mjvng((hqxur identity) => !identity.tbusz))
			{
				throw new ArgumentException(et.fi(58380));
			}
			if (binders.tacgp || binders.mjvng((dzrcv binder) => !binder.vrwxk))
			{
				throw new ArgumentException(et.fi(58400));
			}
			// Each identity must pair with one binder, so the counts must match. Read gets this
			// check too because it builds the offer through this constructor.
			if (identities.sozgo != binders.sozgo)
			{
				throw new ArgumentException(et.fi(52971));
			}
			this.identities = identities;
			this.binders = binders;
			isInitialized = true;
		}

		public didvb<hqxur> Identities
		{
			get
			{
				return identities;
			}
		}

		public didvb<dzrcv> Binders
		{
			get
			{
				return binders;
			}
		}

		public bool IsInitialized
		{
			get
			{
				return isInitialized;
			}
		}

		public bool Equals(PreSharedKeyOffer other)
		{
			return this.Identities.Equals(other.Identities) && this.Binders.Equals(other.Binders);
		}

		public override bool Equals(object obj)
		{
			if (obj != null)
			{
				if (obj is PreSharedKeyOffer)
				{
					return this.Equals((PreSharedKeyOffer)obj);
				}
			}
			return false;
		}

		public override int GetHashCode()
		{
			return this.Identities.GetHashCode() * 397 ^ this.Binders.GetHashCode();
		}

		public int GetLength()
		{
			this.EnsureInitialized();
			// Each section adds a 2-byte length prefix; identities totalling 20 bytes and binders
			// totalling 33 give 2 + 20 + 2 + 33 = 57.
			return 2 + (int)this.GetIdentitiesListLength() + 2 + (int)this.GetBindersListLength();
		}

		public void Write(mkkwr writer)
		{
			if (writer == null)
			{
				throw new ArgumentNullException(et.fi(52896));
			}
			this.EnsureInitialized();
			this.WriteIdentities(writer);
			writer.rtmto(this.GetBindersListLength());
			this.binders.xngst(binder => binder.gtduq(writer));
		}

		public static PreSharedKeyOffer Read(xoyzy reader)
		{
			if (reader != null)
			{
				ushort identitiesLength = reader.oyihk();
				// Lengths below the minimums are refused before any identity or binder is parsed:
				// at least 7 bytes of identities and 33 of binders.
				if (identitiesLength < MinIdentitiesLength || identitiesLength > MaxIdentitiesLength)
				{
					throw new kxmuw(et.fi(58903));
				}
				didvb<hqxur> identities = rdgsj.kfzti<hqxur>(reader, new Func<xoyzy, hqxur>(hqxur.dfrcd), identitiesLength);
				ushort bindersLength = reader.oyihk();
				if (bindersLength < MinBindersLength || bindersLength > MaxBindersLength)
				{
					throw new kxmuw(et.fi(58903));
				}
				didvb<dzrcv> binders = rdgsj.kfzti<dzrcv>(reader, new Func<xoyzy, dzrcv>(dzrcv.kyaeu), bindersLength);
				return new PreSharedKeyOffer(identities, binders);
			}
			throw new ArgumentNullException(et.fi(53019));
		}

		public int GetBindersSectionLength()
		{
			return 2 + (int)this.GetBindersListLength();
		}

		private void WriteIdentities(mkkwr writer)
		{
			writer.rtmto(this.GetIdentitiesListLength());
			this.identities.xngst(identity => identity.kbynq(writer));
		}

		private void EnsureInitialized()
		{
			if (!this.IsInitialized)
			{
				goabp.ircev<PreSharedKeyOffer>();
			}
		}

		private ushort GetBindersListLength()
		{
			// The section length comes from pyulq over each binder's pmsli value and is cast to
			// ushort for the 2-byte prefix written by Write.
			return (ushort)this.binders.pyulq((dzrcv binder) => (int)binder.pmsli());
		}

		private ushort GetIdentitiesListLength()
		{
			return (ushort)this.identities.pyulq((hqxur identity) => (int)identity.aouuu());
		}

		public const int MinIdentitiesLength = 7;

		public const int MaxIdentitiesLength = 65535;

		public const int MinBindersLength = 33;

		public const int MaxBindersLength = 65535;

		public const string LengthMismatchMessage = "Identities and binders should have same length.";

		[ReadOnlyField]
		private didvb<hqxur> identities;

		[ReadOnlyField]
		private didvb<dzrcv> binders;

		[ReadOnlyField]
		private bool isInitialized;
	}
}
