/*
 * Constants of the SSH agent protocol: message numbers for requests and replies, the query
 * extension name, the lifetime constraint, the RSA SHA-512 signature flag, the 4-byte length
 * prefix size and the maximum message length.
 */
namespace idwzl
{

	internal static class SshAgentConstants
	{

		public const byte AgentFailure = 5;

		public const byte AgentSuccess = 6;

		public const byte RequestIdentities = 11;

		public const byte IdentitiesAnswer = 12;

		public const byte SignRequest = 13;

		public const byte SignResponse = 14;

		public const byte RemoveIdentity = 18;

		public const byte RemoveAllIdentities = 19;

		public const byte Lock = 22;

		public const byte Unlock = 23;

		public const byte Extension = 27;

		public const byte ExtensionFailure = 28;

		public const string QueryExtensionName = "query";

		public const int ConstrainLifetime = 1;

		public const int LengthPrefixSize = 4;

		public const int RsaSha512Flag = 4;

		public const int MaxMessageLength = 65540;
	}
}
