/*
 * An ASN.1 BOOLEAN node. When built it encodes true as the single byte 0xFF and false as 0x00.
 * During decoding it first checks that the tag is a primitive Boolean and then lets DataNode
 * collect the content bytes.
 */
using System;
using Rebex.Resources;

namespace Rebex.Security.Cryptography.Asn1
{
	internal class BooleanNode : DataNode
	{
		public BooleanNode()
		{
		}

		public BooleanNode(bool value)
			: base(Asn1Type.Boolean, ToBytes(value))
		{
		}

		private static byte[] ToBytes(bool value)
		{
			return new byte[] { value ? (byte)0xff : (byte)0x00 };
		}

		public override void Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Boolean, type, constructed);

			base.Begin(type, constructed, position);
		}

		public bool ToBoolean()
		{
			var buffer = this.Value;
			// Content that is not exactly one byte reads as false.
			if ((buffer == null) || (buffer.Length != 1))
				return false;

			// Only 0xFF counts as true, so a byte such as 0x01 also yields false.
			return (buffer[0] == 0xff);
		}

		public static BooleanNode Parse(byte[] buffer)
		{
			var node = new BooleanNode();

			// decode whole node
			Asn1Decoder.Decode(node, buffer, 0, buffer.Length);

			return node;
		}
	}
}
