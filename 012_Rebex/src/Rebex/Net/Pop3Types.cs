using System;

namespace Rebex.Net
{
	/// <summary>
	/// Specifies POP3 enhanced features.
	/// </summary>
	[Flags]
	public enum Pop3Extensions : long
	{
		/// <summary>
		/// APOP authentication.
		/// </summary>
		APop = 1,

		/// <summary>
		/// Explicit security (STLS and negotiation).
		/// </summary>
		ExplicitSecurity = 2,

		/// <summary>
		/// All supported extensions.
		/// </summary>
		All = 0x00000003,
	}

	/// <summary>
	/// Specifies POP3 list fields.
	/// </summary>
	[Flags]
	public enum Pop3ListFields
	{
		/// <summary>
		/// Specifies sequence number.
		/// </summary>
		SequenceNumber = 0x00000001,

		/// <summary>
		/// Specifies unique message ID. Optional POP3 extensions - UIDL.
		/// </summary>
		UniqueId = 0x00000002,

		/// <summary>
		/// Specifies message length.
		/// </summary>
		Length = 0x00000004,

		/// <summary>
		/// Specifies SequenceNumber + UniqueId + Length.
		/// </summary>
		Fast = 0x01 | 0x02 | 0x04,

		/// <summary>
		/// Specifies Fast and full message headers.
		/// </summary>
		FullHeaders = 0x0F,
	}

	/// <summary>
	///	Specifies POP3 authentication method.
	/// </summary>
	public enum Pop3Authentication
	{
		/// <summary>
		/// Client tries all methods in a defined order.
		/// </summary>
		Auto,

		/// <summary>
		/// PLAIN authentication (username and password sent as cleartext).
		/// </summary>
		Plain,

		/// <summary>
		/// Challenge-response DIGEST-MD5 authentication.
		/// </summary>
		DigestMD5,

		/// <summary>
		/// Challenge-response CRAM-MD5 authentication.
		/// </summary>
		CramMD5,

		/// <summary>
		/// Non-standard authentication method, not recommended.
		/// </summary>
		Login,

		/// <summary>
		/// Non-standard authentication method, not recommended.
		/// </summary>
		ClearText,

		/// <summary>
		/// Challenge-response MD5 authentication using greeting message
		/// </summary>
		APop,

		/// <summary>
		/// NTLM authentication.
		/// </summary>
		Ntlm,

		/// <summary>
		/// GSSAPI/Kerberos authentication.
		/// </summary>
		GssApi = 9,

		/// <summary>
		/// OAuth 2.0 token authentication mechanism.
		/// </summary>
		OAuth20,
	}

	/// <summary>
	/// Specifies message item sorting option for GetMessageInfoSorted.
	/// </summary>
	public enum Pop3MessageInfoComparerType
	{
		/// <summary>
		/// Sort by message sequence number.
		/// </summary>
		SequenceNumber,

		/// <summary>
		/// Sort by message OriginationDate date.
		/// </summary>
		OriginationDate,

		/// <summary>
		/// Sort by message From address.
		/// </summary>
		From,

		/// <summary>
		/// Sort by message To address.
		/// </summary>
		To,

		/// <summary>
		/// Sort by message subject.
		/// </summary>
		Subject,
	}
}
