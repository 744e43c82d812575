using System.Net.Sockets;


namespace Rebex
{
	/// <summary>
	/// The attribute specifies special behavior of methods that use
	/// the asynchronous (Begin/End) pattern.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Method)]
	internal class AsyncMethodAttribute : System.Attribute
	{
		/// <summary>
		/// Determines whether the return type of the asynchronous method is to be ignored.
		/// </summary>
		public bool IgnoreReturnType;

		/// <summary>
		/// Determines whether the method uses event-based style for asynchronous events.
		/// </summary>
		public bool EventBasedStyle;

		/// <summary>
		/// Determines whether the method supports only the old style.
		/// </summary>
		public bool OldStyleOnly;

		/// <summary>
		/// Determines whether the method supports both styles.
		/// </summary>
		public bool BothStyles;

		/// <summary>
		/// Every flag starts false, so a bare AsyncMethod attribute requests none of the special
		/// behaviors; usages set flags by name.
		/// </summary>
		public AsyncMethodAttribute()
		{
			IgnoreReturnType = false;
			EventBasedStyle = false;
			OldStyleOnly = false;
			BothStyles = false;
		}
	}
}
