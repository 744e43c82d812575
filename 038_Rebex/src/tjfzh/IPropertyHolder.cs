// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface IPropertyHolder
	{
		/// <summary>
		/// Properties are exposed only through a read-only directory.
		/// </summary>
		IReadOnlyDirectory Properties { get; }
	}
}
