/*
 * Packet type codes in request and reply pairs, plus header sizes and a size limit.
 */
namespace ccwsx
{
	internal static class PacketConstants
	{
		/// <summary>
		/// Each reply code is its request code plus one, e.g. InitRequest 5 and InitReply 6.
		/// </summary>
		public const byte InitRequest = 5;
		public const byte InitReply = 6;
		public const byte OpenRequest = 11;
		public const byte OpenReply = 12;
		public const byte DataRequest = 13;
		public const byte DataReply = 14;
		public const byte CloseRequest = 18;
		public const byte CloseReply = 19;
		public const byte ListRequest = 22;
		public const byte ListReply = 23;
		public const byte MetadataRequest = 27;
		public const byte MetadataReply = 28;
		public const string QueryMode = "query";
		public const int HeaderVersion = 1;
		public const int LengthSize = 4;
		public const int IdSize = 4;
		/// <summary>
		/// Evaluates at compile time to 65540.
		/// </summary>
		public const int MaxPacketSize = 65536 + 4;
	}
}
