// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface IChainedBlockTransform: ICryptoBlockTransform
	{
		/// <summary>
		/// Tells callers whether input and output may use the same buffer.
		/// </summary>
		bool SupportsInPlace { get; }
	}
}
