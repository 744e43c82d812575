/*
 * One-byte message: rlhji is built from ltlee (1) in the constructor, so setting ltlee later
 * leaves the payload unchanged; dkkni is a shared instance.
 */
namespace idwzl
{
	internal class ssuxg
	{
		public const int nqctt = 1;

		public static readonly ssuxg dkkni = new ssuxg();

		[oasrs]
		private supgy<byte> payload;

		private byte messageType;

		public ssuxg()
		{
			ltlee = 1;
			payload = (supgy<byte>)new byte[1] { ltlee };
		}

		public byte ltlee
		{
			get
			{
				return messageType;
			}
			set
			{
				messageType = value;
			}
		}

		public supgy<byte> rlhji => payload;
	}
}
