/*
 * Wraps a FileAttributes flag set as a value that cannot be changed from outside, with value
 * equality, so two instances holding the same flags compare equal and hash alike.
 */
using System;
using System.IO;

namespace Rebex.IO.FileSystem
{
	public class NodeAttributes : IEquatable<NodeAttributes>
	{
		private FileAttributes attributes;

		public FileAttributes FileAttributes
		{
			get
			{
				return attributes;
			}
			private set
			{
				attributes = value;
			}
		}

		/// <summary>
		/// Tests only the ReadOnly bit; for ReadOnly | Hidden the result is true.
		/// </summary>
		public bool IsReadOnly => (FileAttributes & FileAttributes.ReadOnly) != 0;

		public NodeAttributes(FileAttributes attributes)
		{
			FileAttributes = attributes;
		}

		public bool Equals(NodeAttributes other)
		{
			if ((object)other == null)
			{
				return false;
			}
			if ((object)this == other)
			{
				return true;
			}
			return FileAttributes.Equals(other.FileAttributes);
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
			// Requires the exact runtime type, so an instance of a derived class never equals a
			// base instance even with equal flags.
			if (obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((NodeAttributes)obj);
		}

		/// <summary>
		/// The hash is the raw flag value, e.g. ReadOnly | Hidden gives 3.
		/// </summary>
		public override int GetHashCode()
		{
			return (int)FileAttributes;
		}

		public static bool operator ==(NodeAttributes left, NodeAttributes right)
		{
			return object.Equals(left, right);
		}

		public static bool operator !=(NodeAttributes left, NodeAttributes right)
		{
			return !object.Equals(left, right);
		}

		public override string ToString()
		{
			return StringUtil.Format("FileAttributes: {0}", (object)FileAttributes);
		}
	}
}
