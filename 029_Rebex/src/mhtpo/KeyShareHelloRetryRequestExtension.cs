/*
 * Converts between a bekqw extension of type wduwb.htmif and a single selected named group. The
 * encoded form is a 2-byte length of exactly 2 followed by the 2-byte group. Parse checks that
 * fixed length, and ToExtension writes it with a declared length of 2. Unlike the client hello
 * variant, the conversion from bekqw here is implicit, even though it can throw
 * InvalidCastException or kxmuw.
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
	internal struct KeyShareHelloRetryRequestExtension : IEquatable<KeyShareHelloRetryRequestExtension>
	{
		public KeyShareHelloRetryRequestExtension(aijra selectedGroup)
		{
			// emwkh.cbaqg receives the group before it is stored.
			emwkh.cbaqg(selectedGroup);
			this.selectedGroup = selectedGroup;
			isInitialized = true;
		}

		public bool IsInitialized
		{
			get
			{
				return isInitialized;
			}
		}

		public aijra SelectedGroup
		{
			get
			{
				return selectedGroup;
			}
		}

		public static Func<bekqw, KeyShareHelloRetryRequestExtension> FromExtension
		{
			get
			{
				return fromExtension;
			}
		}

		public static implicit operator KeyShareHelloRetryRequestExtension(bekqw extension)
		{
			return KeyShareHelloRetryRequestExtension.Parse(extension);
		}

		private static KeyShareHelloRetryRequestExtension Parse(bekqw extension)
		{
			if (extension.slrws != wduwb.htmif)
			{
				throw new InvalidCastException();
			}
			aijra selectedGroup;
			using (xoyzy reader = jttgb.xsdhw.xdkwg(extension.qaoit))
			{
				// Any length other than 2 is rejected, so a group field that is too long or too
				// short fails here, before rdgsj.xvdzz checks the reader at the end.
				if (reader.oyihk() != 2)
				{
					throw new kxmuw(et.fi(58903));
				}
				selectedGroup = (aijra)reader.oyihk();
				if (!rdgsj.xvdzz(reader))
				{
					throw new kxmuw(et.fi(58903));
				}
			}
			return new KeyShareHelloRetryRequestExtension(selectedGroup);
		}

		public static implicit operator bekqw(KeyShareHelloRetryRequestExtension keyShareHelloRetryRequestExtension)
		{
			return keyShareHelloRetryRequestExtension.ToExtension();
		}

		public bekqw ToExtension()
		{
			if (!this.IsInitialized)
			{
				goabp.ircev<KeyShareHelloRetryRequestExtension>();
			}
			aijra group = this.SelectedGroup;
			return new bjcjm<KeyShareHelloRetryRequestExtension>(wduwb.htmif, this, new Action<mkkwr>(writer =>
			{
				writer.rtmto((ushort)2);
				writer.rtmto((ushort)group);
			}), (ushort)2);
		}

		public bool Equals(KeyShareHelloRetryRequestExtension other)
		{
			return this.SelectedGroup == other.SelectedGroup;
		}

		public override bool Equals(object obj)
		{
			if (obj != null)
			{
				if (obj is KeyShareHelloRetryRequestExtension)
				{
					return this.Equals((KeyShareHelloRetryRequestExtension)obj);
				}
			}
			return false;
		}

		public override int GetHashCode()
		{
			// The group's numeric value serves as the hash, in line with Equals, which compares
			// only SelectedGroup.
			return (ushort)this.SelectedGroup;
		}

		public const int DataLength = 2;

		[ReadOnlyField]
		private bool isInitialized;

		[ReadOnlyField]
		private aijra selectedGroup;

		[ReadOnlyField]
		private static Func<bekqw, KeyShareHelloRetryRequestExtension> fromExtension = new Func<bekqw, KeyShareHelloRetryRequestExtension>(KeyShareHelloRetryRequestExtension.Parse);
	}
}
