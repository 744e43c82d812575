using System;
using Rebex.Resources;

namespace Rebex.Security.Cryptography.Asn1
{
	/// <summary>
	/// An ASN.1 ENUMERATED node that keeps its content as raw bytes. It can be built from an int
	/// stored as a single byte, or from a byte array that is copied unless told otherwise. Decoding
	/// checks that the tag is a primitive Enumerated. SingleValue gives a number only for one-byte
	/// content.
	/// </summary>
	internal class EnumeratedNode : DataNode
	{
		public int? SingleValue
		{
			get
			{
				if ((this.Value == null) || (this.Value.Length != 1))
					return null;

				// The byte is read as unsigned, so 0x80 gives 128.
				return this.Value[0];
			}
		}

		internal EnumeratedNode()
		{
		}

		public EnumeratedNode(int value)
			: this(new byte[] { (byte) value }, false)
		{
			// This check runs after the node is already built from (byte)value. Values above 255
			// throw here, while a negative value passes and is truncated, so -1 is stored as 0xFF.
			if (value > byte.MaxValue)
				throw Messages.CreateArgumentOutOfRangeException("value", value, "Value must be in range of 0-255.");
		}

		public EnumeratedNode(byte[] data)
			: this(data, true)
		{
		}

		/// <summary>
		/// With clone false, the caller's array is kept as it is. With clone true, the array is
		/// copied, and a null array throws ArgumentNullException.
		/// </summary>
		public EnumeratedNode(byte[] data, bool clone)
			: base(Asn1Type.Enumerated, clone ? ToBytes(data) : data)
		{
		}

		private static byte[] ToBytes(byte[] data)
		{
			if (data == null)
				throw new ArgumentNullException("data");

			return (byte[]) data.Clone();
		}

		public override void Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Enumerated, type, constructed);

			base.Begin(type, constructed, position);
		}

		public static EnumeratedNode Parse(byte[] buffer)
		{
			var node = new EnumeratedNode();

			// decode whole node
			Asn1Decoder.Decode(node, buffer, 0, buffer.Length);

			return node;
		}
	}
}
