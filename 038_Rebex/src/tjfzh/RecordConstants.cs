// ReSharper disable once CheckNamespace

namespace tjfzh
{
	static class RecordConstants
	{
		/// <summary>
		/// Byte lengths of the fixed record fields; the counter is 12 bytes and the authentication
		/// tag is 16 bytes.
		/// </summary>
		public const int ExtensionsLength = 8; // Extensions (8)
		public const int PaddingLength = 16; // Padding (16)
		public const int CounterLength = 12; // Counter (12)
		public const int TagLength = 16; // Authentication tag (16)

		// Common strings.
		public const string TagCheckFailedMessage = "Authentication tag check failed.";
	}
}
