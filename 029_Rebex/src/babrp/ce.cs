using System;

namespace babrp
{
	/// <summary>
	/// A step-wise processor of incoming data; implementers own resources released through Dispose.
	/// </summary>
	internal interface IDataProcessor : wdyeu, IDisposable
	{
		/// <summary>
		/// Called for each chunk of incoming data, with options that control this step.
		/// </summary>
		cgdsc Process(
			myyxg incoming_buffer,
			thpsz state,
			hfozp options
		);

		/// <summary>
		/// Finishes processing and takes no options, so per-step settings cannot change the final
		/// step.
		/// </summary>
		cgdsc Complete(
			myyxg incoming_buffer,
			thpsz state
		);
	}

	/// <summary>
	/// contains SSH algorithms' string identifiers.
	/// </summary>
	internal static class SshAlgorithms
	{
		// Key Exchange Algorithm Names

		/// <summary>
		/// - Diffie-Hellman Group1 (dh1)
		/// </summary>
		public const string pods__k_x__d_h__g_one = "diffie-hellman-group1-sha1";

		/// <summary>
		/// - Diffie-Hellman Group14 (dh14)
		/// </summary>
		public const string pods__k_x__d_h__g_fourteen = "diffie-hellman-group14-sha1";

		/// <summary>
		/// - Diffie-Hellman Group exchange: SHA-1
		/// </summary>
		public const string pods__k_x__d_h__g_exchange_sha_one = "diffie-hellman-group-exchange-sha1";

		/// <summary>
		/// - Diffie-Hellman Group exchange: SHA-256
		/// </summary>
		public const string pods__k_x__d_h__g_exchange_sha_two_fifty_six = "diffie-hellman-group-exchange-sha256";

		/// <summary>
		/// - ECDH using the nistp256 curve and SHA256
		/// </summary>
		public const string pods__k_x__e_c_d_h__n_i_s_t_p_two_fifty_six = "ecdh-sha2-nistp256";

		/// <summary>
		/// - ECDH using the nistp384 curve and SHA384
		/// </summary>
		public const string pods__k_x__e_c_d_h__n_i_s_t_p_three_eighty_four = "ecdh-sha2-nistp384";
		
		/// <summary>
		/// - ECDH using the nistp521 curve and SHA512
		/// </summary>
		public const string pods__k_x__e_c_d_h__n_i_s_t_p_five_twenty_one = "ecdh-sha2-nistp521";

		/// <summary>
		/// - Curve25519 with libssh.org name: SHA-256
		/// </summary>
		public const string pods__k_x__curve_twenty_five_five_one_nine__libssh_dot_org = "curve25519-sha256@libssh.org";

		/// <summary>
		/// - Curve25519 with regular name: SHA-256
		/// </summary>
		public const string pods__k_x__curve_twenty_five_five_one_nine = "curve25519-sha256";

		// Encryption Algorithm Names

		/// <summary>
		/// - Advanced Encryption Standard with 256-bit key in Galois Counter Mode
		/// </summary>
		public const string pods__encryption__a_e_s__two_fifty_six__g_c_m = "aes256-gcm@openssh.com";

		/// <summary>
		/// - Advanced Encryption Standard with 128-bit key in Galois Counter Mode
		/// </summary>
		public const string pods__encryption__a_e_s__one_twenty_eight__g_c_m = "aes128-gcm@openssh.com";

		/// <summary>
		/// - Chacha with Poly1305
		/// </summary>
		public const string pods__encryption__chacha_twenty__poly_thirteen_zero_five = "chacha20-poly1305@openssh.com";

		/// <summary>
		/// - no compression
		/// </summary>
		public const string pods__no_compression = "none";
	}

	/// <summary>
	/// Only two values; code that switches on this category must handle both KeyExchange and
	/// Encryption.
	/// </summary>
	internal enum SshAlgorithmsCategory
	{
		/// <summary>
		/// The first member, so it is also the enum's default value, zero.
		/// </summary>
		KeyExchange,
		Encryption
	}
}
