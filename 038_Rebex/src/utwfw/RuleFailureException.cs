using System;

namespace utwfw
{
    /// <summary>
    /// This class is used to publish a message about rule check failed.
	/// </summary>
	internal class RuleFailureException : Exception
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="RuleFailureException"/> class.
		/// </summary>
		public RuleFailureException() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="RuleFailureException"/> class.
		/// </summary>
		/// <param name="message">An error message.</param>
		public RuleFailureException(string message) : base(message) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="RuleFailureException"/> class.
		/// </summary>
		/// <param name="message">An error message.</param>
		/// <param name="innerException">The inner exception that was thrown by the target method.</param>
		public RuleFailureException(string message, Exception innerException) : base(message, innerException) { }
		#endregion Constructors
	}
}
