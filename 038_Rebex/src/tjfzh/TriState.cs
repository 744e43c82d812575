// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Stored as a byte; the default of 0 means Unset, not Disabled.
	/// </summary>
	internal enum TriState : byte
	{
		Unset = 0,
		Disabled = 1,
		Enabled = 2,
	}
}
