namespace Rebex
{
	using System;

	/// <summary>
	/// An exception class that is used to represent code features that
	/// are not compatible with the target platform.
	/// </summary>
	internal class PlatformIncompatibleException : Exception
	{
		public PlatformIncompatibleException(string msg) : base(msg)
		{
		}

		/// <summary>
		/// Wraps the platform error behind this as InnerException; null records no cause.
		/// </summary>
		public PlatformIncompatibleException(string msg, Exception innerException) : 
			base(msg, innerException)
		{
		}
	}
}
