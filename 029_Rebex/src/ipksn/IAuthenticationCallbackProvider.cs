namespace ipksn
{
	/// <summary>
	/// The object provides necessary information to intercept an authentication.
	/// </summary>
	internal interface IAuthenticationCallbackProvider
	{
		/// <summary>
		/// The out dictionary receives extra state alongside the returned callback; a null callback
		/// result means no decision.
		/// </summary>
		System.Func<string, System.Threading.Tasks.Task<System.Nullable<bool>>> GetCallback(out System.Collections.Generic.IDictionary<string, object> properties);
	}
}
