/*
 * Immutable pairing of a NamedGroup with a flag, compared by value on both fields. The hash
 * multiplies the group's 16-bit numeric value by 397 and XORs in the flag's hash (1 for true, 0
 * for false). Two instances that differ only in the flag therefore get different hashes.
 */
using System.Collections.Generic;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions {
	internal struct NamedGroupInfo : System.IEquatable<NamedGroupInfo> {
		public readonly NamedGroup NamedGroup;
		public readonly bool GenerateKeyShare;

		public NamedGroupInfo (NamedGroup namedGroup, bool generateKeyShare)
		{
			NamedGroup = namedGroup;
			GenerateKeyShare = generateKeyShare;
		}

		public bool Equals (NamedGroupInfo other)
		{
			return EqualityComparer<NamedGroup>.Default.Equals (NamedGroup, other.NamedGroup) && GenerateKeyShare == other.GenerateKeyShare;
		}

		public override bool Equals (object obj)
		{
			if (obj == null)
				return false;
			return obj is NamedGroupInfo && Equals ((NamedGroupInfo) obj);
		}

		public override int GetHashCode ()
		{
			unchecked {
				return ((ushort) NamedGroup * 397) ^ GenerateKeyShare.GetHashCode ();
			}
		}
	}
}
