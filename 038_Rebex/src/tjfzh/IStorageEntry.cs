// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface IStorageEntry : IPropertyResource
	{
		/// <summary>
		/// Returns the entry's info as sgqlc.
		/// </summary>
		sgqlc GetInfo();
	}
}
