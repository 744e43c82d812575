namespace Rebex
{
	using System;

	/// <summary>
	/// An exception class that is used to represent not implemented features.
	/// </summary>
	internal class FeatureNotImplementedException : Exception
	{
		public FeatureNotImplementedException(string msg) : base(msg)
		{
		}

		/// <summary>
		/// Keeps the causing error as InnerException; passing null leaves it null.
		/// </summary>
		public FeatureNotImplementedException(string msg, Exception innerException) : 
			base(msg, innerException)
		{
		}
	}
}
