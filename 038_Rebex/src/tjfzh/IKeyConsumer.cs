// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface IKeyConsumer
	{
		/// <summary>
		/// Imports a key given as bevwv.
		/// </summary>
		void Import(bevwv key);
	}
}
