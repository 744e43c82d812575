/*
 * Converts between a bekqw extension of type wduwb.htmif and one KeyShareEntry chosen by the
 * server side. Parse reads a 2-byte length and one entry through KeyShareEntry.Read, then asks
 * rdgsj.xvdzz about the reader. ToExtension writes the entry's length and then the entry through a
 * bjcjm delegate. The constructor accepts only an initialized entry, so every struct built through
 * it holds a share that Write accepts.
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
	internal struct KeyShareServerHelloExtension : IEquatable<KeyShareServerHelloExtension>
	{
		public KeyShareServerHelloExtension(KeyShareEntry serverShare)
		{
			if (!serverShare.IsInitialized)
			{
				throw new ArgumentNullException(et.fi(52927));
			}
			this.serverShare = serverShare;
			isInitialized = true;
		}

		public bool IsInitialized
		{
			get
			{
				return isInitialized;
			}
		}

		public KeyShareEntry ServerShare
		{
			get
			{
				return serverShare;
			}
		}

		public static Func<bekqw, KeyShareServerHelloExtension> FromExtension
		{
			get
			{
				return fromExtension;
			}
		}

		public static implicit operator KeyShareServerHelloExtension(bekqw extension)
		{
			return KeyShareServerHelloExtension.Parse(extension);
		}

		private static KeyShareServerHelloExtension Parse(bekqw extension)
		{
			if (extension.slrws != wduwb.htmif)
			{
				throw new InvalidCastException();
			}
			KeyShareEntry serverShare;
			using (xoyzy reader = jttgb.xsdhw.xdkwg(extension.qaoit))
			{
				// Only a zero outer length is rejected here; the entry's own length checks in
				// KeyShareEntry.Read and the final rdgsj.xvdzz call handle the rest.
				if (reader.oyihk() == 0)
				{
					throw new kxmuw(et.fi(58903));
				}
				serverShare = KeyShareEntry.Read(reader);
				if (!rdgsj.xvdzz(reader))
				{
					throw new kxmuw(et.fi(58903));
				}
			}
			return new KeyShareServerHelloExtension(serverShare);
		}

		public static implicit operator bekqw(KeyShareServerHelloExtension keyShareServerHelloExtension)
		{
			return keyShareServerHelloExtension.ToExtension();
		}

		public bekqw ToExtension()
		{
			if (!this.IsInitialized)
			{
				throw new InvalidOperationException(et.fi(52931));
			}
			KeyShareEntry share = this.ServerShare;
			// The share is checked again because a default struct skips the constructor and
			// carries a default entry.
			if (!share.IsInitialized)
			{
				throw new InvalidOperationException(et.fi(52931));
			}
			// For a 32-byte key exchange the length is 36. It is written first, followed by the
			// 2-byte group, the 2-byte key length and the 32 bytes.
			ushort length = share.GetLength();
			return new bjcjm<KeyShareServerHelloExtension>(wduwb.htmif, this, new Action<mkkwr>(writer =>
			{
				writer.rtmto(length);
				share.Write(writer);
			}), (uzlsy)2, length);
		}

		public bool Equals(KeyShareServerHelloExtension other)
		{
			return this.ServerShare.Equals(other.ServerShare);
		}

		public override bool Equals(object obj)
		{
			if (obj != null)
			{
				if (obj is KeyShareServerHelloExtension)
				{
					return this.Equals((KeyShareServerHelloExtension)obj);
				}
			}
			return false;
		}

		public override int GetHashCode()
		{
			return this.ServerShare.GetHashCode();
		}

		[ReadOnlyField]
		private bool isInitialized;

		[ReadOnlyField]
		private KeyShareEntry serverShare;

		[ReadOnlyField]
		private static Func<bekqw, KeyShareServerHelloExtension> fromExtension = new Func<bekqw, KeyShareServerHelloExtension>(KeyShareServerHelloExtension.Parse);
	}
}
