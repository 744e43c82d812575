// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Levels rise numerically from 0 to 2.
	/// </summary>
	internal enum BackportLevel
	{
		Level0 = 0,

		Level1 = 1,

		Level2 = 2,
	}
}
