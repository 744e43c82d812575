namespace Rebex.Net
{
	/// <remarks/>
	internal enum ImapResponseKind
	{
		/// <remarks/>
		Command,
		/// <remarks/>
		Continuation,
		/// <remarks/>
		Available,
		/// <remarks/>
		CommandOrContinuation
	}
}
