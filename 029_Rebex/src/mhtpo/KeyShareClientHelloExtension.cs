/*
 * Converts between a generic bekqw extension of type wduwb.htmif and a typed list of KeyShareEntry
 * values. Parse reads a 2-byte outer length, then a 2-byte list length and the entries, and
 * requires rdgsj.xvdzz to accept the reader afterwards. ToExtension writes the same layout back
 * through a bjcjm delegate. The explicit cast from bekqw and FromExtension both lead to Parse,
 * while the implicit cast to bekqw calls ToExtension.
 */
using Rebex;
using Rebex.Buffers;
using Rebex.Net;
using Rebex.Utils;
using System;
using System.Buffers;
using System.Collections.Concurrent;

namespace mhtpo
{
	internal struct KeyShareClientHelloExtension : IEquatable<KeyShareClientHelloExtension>
	{
		public KeyShareClientHelloExtension(didvb<KeyShareEntry> clientShares)
		{
			this.clientShares = clientShares;
			isInitialized = true;
		}

		public bool IsInitialized
		{
			get
			{
				return isInitialized;
			}
		}

		public didvb<KeyShareEntry> ClientShares
		{
			get
			{
				return clientShares;
			}
		}

		public static Func<bekqw, KeyShareClientHelloExtension> FromExtension
		{
			get
			{
				return fromExtension;
			}
		}

		public static implicit operator bekqw(KeyShareClientHelloExtension keyShareClientHelloExtension)
		{
			return keyShareClientHelloExtension.ToExtension();
		}

		public static explicit operator KeyShareClientHelloExtension(bekqw extension)
		{
			return KeyShareClientHelloExtension.Parse(extension);
		}

		private static KeyShareClientHelloExtension Parse(bekqw extension)
		{
			if (extension.slrws != wduwb.htmif)
			{
				throw new InvalidCastException();
			}
			didvb<KeyShareEntry> clientShares;
			using (xoyzy reader = jttgb.xsdhw.xdkwg(extension.qaoit))
			{
				// An outer length below 2 cannot hold the list-length field, so it is rejected
				// before the list is read.
				if ((int)reader.oyihk() < 2)
				{
					throw new kxmuw(et.fi(58903));
				}
				clientShares = KeyShareClientHelloExtension.ReadClientShares(reader);
				if (!rdgsj.xvdzz(reader))
				{
					throw new kxmuw(et.fi(58903));
				}
			}
			return new KeyShareClientHelloExtension(clientShares);
		}

		public bekqw ToExtension()
		{
			if (!IsInitialized)
			{
				goabp.ircev<KeyShareClientHelloExtension>();
			}
			didvb<KeyShareEntry> shares = ClientShares;
			// Worked example: two entries with 32-byte key exchanges give 36 each, so sharesLength
			// is 72 and the outer length is 74, the extra 2 covering the list-length prefix
			// written inside the delegate.
			int sharesLength = shares.fxetd<int>(0, (total, share) => total + share.GetLength());
			ushort length = (ushort)(sharesLength + 2);
			return new bjcjm<KeyShareClientHelloExtension>(wduwb.htmif, this, new Action<mkkwr>(writer =>
			{
				writer.rtmto(length);
				writer.rtmto((ushort)sharesLength);
				shares.xngst(share => share.Write(writer));
			}), length);
		}

		/// <summary>
		/// Only ClientShares is compared, and GetHashCode uses the same field; IsInitialized plays
		/// no part in either.
		/// </summary>
		public bool Equals(KeyShareClientHelloExtension other)
		{
			return this.ClientShares.Equals(other.ClientShares);
		}

		public override bool Equals(object obj)
		{
			if (obj != null)
			{
				if (obj is KeyShareClientHelloExtension)
				{
					return this.Equals((KeyShareClientHelloExtension)obj);
				}
			}
			return false;
		}

		public override int GetHashCode()
		{
			return this.ClientShares.GetHashCode();
		}

		private static didvb<KeyShareEntry> ReadClientShares(xoyzy reader)
		{
			ushort sharesLength = reader.oyihk();
			// A zero list length yields the empty agtgg list without calling rdgsj.kfzti.
			if (sharesLength == 0)
			{
				return didvb<KeyShareEntry>.agtgg;
			}
			return rdgsj.kfzti<KeyShareEntry>(reader, KeyShareClientHelloExtension.readEntry, sharesLength);
		}

		private static KeyShareEntry ReadEntry(xoyzy reader)
		{
			return KeyShareEntry.Read(reader);
		}

		[ReadOnlyField]
		private didvb<KeyShareEntry> clientShares;

		[ReadOnlyField]
		private bool isInitialized;

		[ReadOnlyField]
		private static Func<bekqw, KeyShareClientHelloExtension> fromExtension = new Func<bekqw, KeyShareClientHelloExtension>(KeyShareClientHelloExtension.Parse);

		[ReadOnlyField]
		private static Func<xoyzy, KeyShareEntry> readEntry = new Func<xoyzy, KeyShareEntry>(KeyShareClientHelloExtension.ReadEntry);
	}
}
