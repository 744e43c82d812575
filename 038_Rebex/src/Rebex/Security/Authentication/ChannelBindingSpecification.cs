/*
 * Pairs a ChannelBindingType with its ASCII label prefix, kept both as a string and as bytes,
 * which callers place before the raw channel binding data. Only TlsUnique and TlsServerEndPoint
 * are accepted: the constructor's range check and the GetPrefix and GetPrefixBytes switches all
 * reject any other value. FromType returns one shared static instance for each of the two known
 * types. Equality and hashing are based on the type and the prefix text.
 */
using System;
using Rebex.Net;

namespace Rebex.Security.Authentication
{
	internal sealed class ChannelBindingSpecification : IEquatable<ChannelBindingSpecification>
	{
		private const string TlsUniquePrefix = "tls-unique:";
		private const string TlsServerEndPointPrefix = "tls-server-end-point:";
		
		private ChannelBindingType type;
		private string prefix;
		private byte[] prefixBytes;

		public ChannelBindingSpecification(ChannelBindingType type)
		{
			// The range check relies on the enum's numeric order. Values below TlsUnique or above
			// TlsServerEndPoint throw here, and any value in between that is neither of the two
			// still throws from GetPrefix.
			if ((int)type < (int)ChannelBindingType.TlsUnique || (int)type > (int)ChannelBindingType.TlsServerEndPoint) throw new ArgumentException("type");
			Type = type;
			Prefix = GetPrefix(type);
			PrefixBytes = GetPrefixBytes(type);
		}

		
		/// <summary>
		/// Gets the type of the channel binding.
		/// </summary>
		/// <value>The type of the channel binding.</value>
		public ChannelBindingType Type
		{
			get { return type; }
			private set { type = value; }
		}

		/// <summary>
		/// Gets the specification-specific prefix applied before the actual channel binding data.
		/// </summary>
		/// <value>The specification-specific prefix.</value>
		public string Prefix
		{
			get { return prefix; }
			private set { prefix = value; }
		}


		/// <summary>
		/// Gets the specification-specific prefix applied before the actual channel binding data.
		/// </summary>
		/// <value>The specification-specific prefix.</value>
		internal byte[] PrefixBytes
		{
			get { return prefixBytes; }
			private set { prefixBytes = value; }
		}


		public bool Equals(ChannelBindingSpecification other)
		{
			if (other == null) return false;
			if ((object)this == (object)other) return true;
			// PrefixBytes is not compared because it is derived from Type, just like Prefix.
			return Type == other.Type && Prefix == other.Prefix;
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if ((object)this == obj) return true;
			return obj is ChannelBindingSpecification && Equals((ChannelBindingSpecification)obj);
		}

		public override int GetHashCode()
		{
			// This uses the same two fields as Equals, so equal specifications get equal hash
			// codes.
			return ((int)Type * 397) ^ Prefix.GetHashCode();
		}

		public override string ToString()
		{
			return StringUtil.Format("Type: {0}, UniquePrefix: {1}", Type, Prefix);
		}

		public static ChannelBindingSpecification TlsUnique
		{
			get
			{
				return tlsUnique;
			}
		}


		public static ChannelBindingSpecification TlsServerEndPoint
		{
			get
			{
				return tlsServerEndPoint;
			}
		}


		internal static ChannelBindingSpecification FromType(ChannelBindingType type)
		{
			switch (type)
			{
				case ChannelBindingType.TlsUnique:
					return TlsUnique;
				case ChannelBindingType.TlsServerEndPoint:
					return TlsServerEndPoint;
				default:
					// Every type other than the two cases reaches the constructor, which throws
					// ArgumentException, so this branch never returns an instance.
					return new ChannelBindingSpecification(type);
			}
		}


		private static byte[] GetPrefixBytes(ChannelBindingType type)
		{
			switch (type)
			{
				case ChannelBindingType.TlsUnique:
					return tlsUniquePrefixBytes;
				case ChannelBindingType.TlsServerEndPoint:
					return tlsServerEndPointPrefixBytes;
				default:
					throw new ArgumentException("bindingType");
			}
		}

		private static string GetPrefix(ChannelBindingType type)
		{
			switch (type)
			{
				case ChannelBindingType.TlsUnique:
					return TlsUniquePrefix;
				case ChannelBindingType.TlsServerEndPoint:
					return TlsServerEndPointPrefix;
				default:
					throw new ArgumentException("type");
			}
		}

		/// <summary>
		/// Static fields initialize in textual order, so these byte arrays must stay above the
		/// shared instances; the constructor reads them through GetPrefixBytes and would otherwise
		/// store null.
		/// </summary>
		private static readonly byte[] tlsUniquePrefixBytes = EncodingTools.ASCII.GetBytes(TlsUniquePrefix);
		private static readonly byte[] tlsServerEndPointPrefixBytes = EncodingTools.ASCII.GetBytes(TlsServerEndPointPrefix);
		private static readonly ChannelBindingSpecification tlsUnique = new ChannelBindingSpecification(ChannelBindingType.TlsUnique);
		private static readonly ChannelBindingSpecification tlsServerEndPoint = new ChannelBindingSpecification(ChannelBindingType.TlsServerEndPoint);
	}
}
