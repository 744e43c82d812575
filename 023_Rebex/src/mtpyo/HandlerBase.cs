/*
 * Abstract handler base whose subclasses must build a bmoba result.
 */
namespace mtpyo
{
	internal abstract class HandlerBase : ssydk
	{
		public abstract bmoba CreateResult();

		/// <summary>
		/// Passes owner and settings unchanged to the ssydk constructor.
		/// </summary>
		public HandlerBase(sofzz owner, vailq settings) : base(owner, settings)
		{
		}
	}
}
