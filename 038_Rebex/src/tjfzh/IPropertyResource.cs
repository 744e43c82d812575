// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface IPropertyResource : IAsyncResource
	{
		/// <summary>
		/// Gives access to named properties through the IPropertyAccessor.
		/// </summary>
		IPropertyAccessor PropertyAccessor { get; }
	}
}
