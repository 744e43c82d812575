using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Security.Certificates
{
	/// <summary>
	/// An X.500 distinguished name (a certificate's subject or issuer); two names are equal when
	/// their DER encodings are.
	/// </summary>
	public class DistinguishedName
	{
		private readonly X500DistinguishedName inner;

		public DistinguishedName(byte[] rawData)
		{
			if (rawData == null)
				throw new ArgumentNullException("rawData");
			inner = new X500DistinguishedName(rawData);
		}

		public DistinguishedName(string name)
		{
			if (name == null)
				throw new ArgumentNullException("name");
			inner = new X500DistinguishedName(name);
		}

		/// <summary>
		/// Gets the DER encoding of the name.
		/// </summary>
		public byte[] ToArray()
		{
			return (byte[])inner.RawData.Clone();
		}

		public override bool Equals(object obj)
		{
			DistinguishedName other = obj as DistinguishedName;
			return other != null && inner.RawData.AsSpan().SequenceEqual(other.inner.RawData);
		}

		public override int GetHashCode()
		{
			return inner.Name.GetHashCode();
		}

		/// <summary>
		/// Returns the name in its RFC 2253-like text form ("CN=name, O=org").
		/// </summary>
		public override string ToString()
		{
			return inner.Name;
		}

		/// <summary>
		/// Gets the common name (the last CN of the name), or null when it has none.
		/// </summary>
		internal string zurii()
		{
			string[] names = mmboz();
			return names.Length == 0 ? null : names[names.Length - 1];
		}

		/// <summary>
		/// Gets the common names (CN) of the name, in their encoded order.
		/// </summary>
		internal string[] mmboz()
		{
			List<string> names = new List<string>();
			foreach (X500RelativeDistinguishedName part in inner.EnumerateRelativeDistinguishedNames(false))
			{
				if (!part.HasMultipleElements && part.GetSingleElementType().Value == "2.5.4.3")
				{
					names.Add(part.GetSingleElementValue());
				}
			}
			return names.ToArray();
		}

		/// <summary>
		/// Tells whether a common name of the name is the host name (compared ignoring case).
		/// </summary>
		internal bool jvpde(string hostName)
		{
			foreach (string name in mmboz())
			{
				if (string.Compare(name, hostName, StringComparison.OrdinalIgnoreCase) == 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The encoded name in native memory as a blob: its length, a pointer to the bytes, then the bytes.
		/// </summary>
		internal swhhl.HGlobalBuffer jxqlz()
		{
			byte[] data = ToArray();
			swhhl.HGlobalBuffer blob = new swhhl.HGlobalBuffer(data.Length + 2 * IntPtr.Size);
			blob.WriteInt32(0, data.Length);
			blob.WriteIntPtr(IntPtr.Size, new IntPtr(blob.GetPointer().ToInt64() + 2 * IntPtr.Size));
			blob.CopyFrom(data, 0, data.Length, 2 * IntPtr.Size);
			return blob;
		}
	}
}
