/*
 * Abstract xhwoa subclass whose derived types must implement CreateItem to return a kjmbh.
 */
namespace wyysf
{
	abstract internal class ItemProducerBase : xhwoa
	{
		public abstract kjmbh CreateItem();
		/// <summary>
		/// Passes source and options unchanged to the xhwoa constructor.
		/// </summary>
		public ItemProducerBase(qplts source, gcbri options) : base(source, options)
		{
		}
	}
}
