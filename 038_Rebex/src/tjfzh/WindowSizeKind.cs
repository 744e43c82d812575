// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// The meaning of the DATA (request specific) part of the window request.
	/// </summary>
	internal enum WindowSizeKind
	{
		/// <summary>
		/// Neither applicable nor supported. Reject window.
		/// </summary>
		Unsupported = -1,

		/// <summary>
		/// Most likely exact amount of peer's window size.
		/// </summary>
		Exact = 1,

		/// <summary>
		/// Maximum amount of peer's window.
		/// </summary>
		Maximum = 2,
	}
}
