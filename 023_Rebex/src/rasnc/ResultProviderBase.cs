/*
 * Abstract base whose tkxxy override simply returns whatever subclasses expose through Result.
 */
namespace rasnc
{
	internal abstract class ResultProviderBase : yzgho
	{
		public abstract jirmo Result { get; }

		public ResultProviderBase(okuxn first, ashmp second)
			: base(first, second)
		{
		}

		public override jirmo tkxxy()
		{
			// Reads the property on every call, so each subclass decides whether it is cached.
			return Result;
		}
	}
}
