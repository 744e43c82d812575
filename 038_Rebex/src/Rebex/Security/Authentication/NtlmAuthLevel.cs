namespace Rebex.Security.Authentication
{
	/// <summary>
	/// Supported authentication types for NTLM authentication.
	/// </summary>
	public enum NtlmAuthLevel
	{
		/// <summary>
		/// LM and NTLM authentication types are used (default). 
		/// </summary>
		LM_and_NTLM = 0, // send LM and NTLM responses
		/// <summary>
		/// LM and NTLM and NTLM2 Session authentication types are used.
		/// </summary>
		LM_and_NTLM_and_try_NTLMv2_Session = 1, // send LM & NTLM responses OR send NTLM response only (extended security) 
		/// <summary>
		/// NTLM authenticatio nonly - no LM responses are sent. 
		/// </summary>
		NTLM_only = 2, // send NTLM response only
		/// <summary>
		/// NTLMv2 authentication only. No LM and NTLM responses are sent.
		/// </summary>
		NTLMv2_only = 3, // send NTLMv2 response only
	}
}
