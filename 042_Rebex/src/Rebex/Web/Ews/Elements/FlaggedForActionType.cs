#pragma warning disable 1591

namespace Rebex.Web.Ews.Elements
{
	using System.Xml.Serialization;
	
	
	
	/// <summary>
	/// Member names are the text exchanged with the server, so renaming a member changes what is
	/// read and written. Members are numbered from zero in declaration order, so reordering them
	/// changes their stored integer values.
	/// </summary>
	public enum FlaggedForActionType
	{
		
		/// <remarks/>
		None,
		
		/// <remarks/>
		Call,
		
		/// <remarks/>
		DoNotForward,
		
		/// <remarks/>
		FollowUp,
		
		/// <remarks/>
		FYI,
		
		/// <remarks/>
		Forward,
		
		/// <remarks/>
		NoResponseNecessary,
		
		/// <remarks/>
		Read,
		
		/// <remarks/>
		Reply,
		
		/// <remarks/>
		ReplyToAll,
		
		/// <remarks/>
		Review,
		
		/// <remarks/>
		Any,
	}
}
#pragma warning restore 1591
