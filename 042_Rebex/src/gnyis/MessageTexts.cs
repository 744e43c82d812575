/*
 * Holds constant texts for exceptions and logs; those containing {0} or {1} are format strings the
 * caller must fill in. The private constructor stops code outside the class from creating
 * instances.
 */
namespace gnyis
{
	/// <summary>
	/// Contains exception and log texts used in methods.
	/// </summary>
	internal class MessageTexts
	{
		public const string ObjectDisposed = "Ews object was disposed.";
		public const string NoSearchParameter = "At least one search parameter must be specified.";
		public const string LowerBoundGreater = "Lower bound is greater that upper bound.";
		public const string MethodFailed = "{0} failed: {1}";
		public const string ExecutingMethod = "Executing {0} method.";
		public const string MethodSucceeded = "{0} succeeded.";
		public const string NotTokenBased = "Authentication method '{0}' is not token-based.";

		private MessageTexts()
		{
		}
	}
}
