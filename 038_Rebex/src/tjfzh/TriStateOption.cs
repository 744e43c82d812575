// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Auto is 0, so an uninitialized value means automatic, not off.
	/// </summary>
	internal enum TriStateOption
	{
		Auto = 0,
		On = 1,
		Off = 2,
	}
}
