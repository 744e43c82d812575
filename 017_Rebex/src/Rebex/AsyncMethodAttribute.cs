using System;

namespace Rebex
{
	/// <summary>
	/// Marks a method that is executed asynchronously.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	internal class AsyncMethodAttribute : Attribute
	{
		/// <summary>
		/// Ignore return type; it will appear as if the method has no return type at all (void).
		/// </summary>
		public bool IgnoreReturnType;

		/// <summary>
		/// Use event style callback method. That is, the type of the async callback is 
		/// System.EventHandler. An extra Complete*(AsyncResult asyncResult) method will be automatically
		/// created.
		/// </summary>
		public bool EventBasedStyle;

		/// <summary>
		/// Whether the class should define the xxAsync method using the event-based style.
		/// </summary>
		public bool OldStyleOnly;

		/// <summary>
		/// Whether to generate both asynchronous patterns for the method.
		/// Both Begin/End and [Complete*] can be used to work with the asynchronous method.
		/// </summary>
		public bool BothStyles;
	}
}
