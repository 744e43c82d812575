// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal enum SupportLevel
	{
		/// <summary>
		/// Unsupported is 0 and is the default.
		/// </summary>
		Unsupported = 0,

		Supported = 1,
	}
}
