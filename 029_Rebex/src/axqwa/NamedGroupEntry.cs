/*
 * Records a group code together with whether the client supports it. Both fields are public and
 * mutable, and equality and hashing use both of them.
 */
namespace axqwa
{
	using System;
	using System.Collections.Generic;
	using Rebex.Net;

	internal struct NamedGroupEntry : IEquatable<NamedGroupEntry>
	{
		public NamedGroupEntry(
			SupportedGroupType group,
			bool isSupportedByClient
		)
		{
			Group = group;
			IsSupportedByClient = isSupportedByClient;
		}


		public SupportedGroupType Group;

		public bool IsSupportedByClient;


		public bool Equals(NamedGroupEntry other)
		{
			return EqualityComparer<SupportedGroupType>.Default.Equals(Group, other.Group) &&
			       IsSupportedByClient == other.IsSupportedByClient;
		}

		public override bool Equals(object obj)
		{
			if (obj is null) {
				return false;
			}

			return obj is NamedGroupEntry && Equals((NamedGroupEntry)obj);
		}

		/// <summary>
		/// Combines the numeric group code times 397 with the hash of the flag.
		/// </summary>
		public override int GetHashCode() => ((ushort)Group * 397) ^ IsSupportedByClient.GetHashCode();
	}
}
