/*
 * Abstract hvkit subclass whose pcpry override returns the abstract Result property.
 */
namespace jalviza
{
	internal abstract class ResultSource : hvkit
	{
		public abstract vpfub Result
		{
			get;
		}

		public ResultSource(gxgwz owner, kvigi settings)
		: base(owner, settings)
		{
		}
		/// <summary>
		/// Subclasses supply the value only by implementing Result.
		/// </summary>
		public override vpfub pcpry()
		{
			return Result;
		}
	}
}
