// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// The numeric order None &lt; Partial &lt; Full lets callers compare levels by value.
	/// </summary>
	internal enum EnterpriseSupport
	{
		/// <summary>
		/// No enterprise class functionality is supported.
		/// </summary>
		None = 0,

		/// <summary>
		/// Partial user interface based enterprise class functionality is supported.
		/// </summary>
		Partial = 1,

		/// <summary>
		/// Full enterprise class functionality is supported.
		/// </summary>
		Full = 2,
	}
}
