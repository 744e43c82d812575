/*
 * Wraps an inner provider and owner as an alias-path decorator that hands node handling to
 * tewoh.xqnhr and exposes a string property read from shared state; also defines a
 * FileSystemException subtype.
 */
using System;
using System.Runtime.Serialization;
using Rebex.IO.FileSystem;

namespace pndmn
{
	// Hybrid filesystem alias path provider decorator
	internal class krtpi : xrhrf
	{
		private const string DecoratorName = "HybridFsAliasPathProviderDecorator";
		public override string zlavy
		{
			get
			{
				// coulo runs on every read, before the shared value is returned.
				coulo();
				return ixgwi.bzuob.aqkia;
			}
		}
		public krtpi(rocdi inner, jxboz owner) : base(inner, owner)
		{
		}
		protected override ucmkl pxevs(ucmkl node, xsuzb options)
		{
			// Passing this gives xqnhr the decorator itself, not just the node and options.
			return tewoh.xqnhr(node, options, this);
		}
		public override string ToString()
		{
			return DecoratorName;
		}
	}

	[Serializable]
	internal class olpvu : FileSystemException
	{
		public olpvu()
		{
		}

		public olpvu(string message) : base(message)
		{
		}

		public olpvu(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Lets the serialized exception be rebuilt from SerializationInfo.
		/// </summary>
		protected olpvu(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
