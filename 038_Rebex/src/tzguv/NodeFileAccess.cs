/*
 * Wraps an epcuf value as an access mode with value equality and offers three shared instances,
 * Read, Write and ReadWrite; other values can be wrapped through the public constructor.
 */
using System;

namespace tzguv
{
	public class NodeFileAccess : IEquatable<NodeFileAccess>
	{
		public static readonly NodeFileAccess Read = new NodeFileAccess(epcuf.itnbu);

		public static readonly NodeFileAccess Write = new NodeFileAccess(epcuf.bwwru);

		public static readonly NodeFileAccess ReadWrite = new NodeFileAccess(epcuf.iwqvu);

		private epcuf accessType;

		public epcuf AccessType
		{
			get
			{
				return accessType;
			}
			private set
			{
				accessType = value;
			}
		}

		public NodeFileAccess(epcuf accessType)
		{
			AccessType = accessType;
		}

		public bool Equals(NodeFileAccess other)
		{
			if ((object)other == null)
			{
				return false;
			}
			if ((object)this == other)
			{
				return true;
			}
			return AccessType.Equals(other.AccessType);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Requires the exact runtime type, so a derived-class instance never equals a base one
			// even with the same access type.
			if (obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((NodeFileAccess)obj);
		}

		public override int GetHashCode()
		{
			// The hash is the epcuf value cast to int, so equal instances always hash alike.
			return (int)AccessType;
		}

		/// <summary>
		/// Goes through object.Equals, so two null operands are equal and a single null is not.
		/// </summary>
		public static bool operator ==(NodeFileAccess left, NodeFileAccess right)
		{
			return object.Equals(left, right);
		}

		public static bool operator !=(NodeFileAccess left, NodeFileAccess right)
		{
			return !object.Equals(left, right);
		}

		public override string ToString()
		{
			return ilden.mviln("AccessType: {0}", (object)AccessType);
		}
	}
}
