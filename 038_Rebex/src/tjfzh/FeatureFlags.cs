using System;

// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// A flags enum with one bit; None is the absence of Enabled.
	/// </summary>
	[Flags]
	internal enum FeatureFlags
	{
		None = 0x0000,
		Enabled = 0x0001,
	}
}
