/*
 * Declares an abstract reader whose subclasses supply ReadEntity, returning wrjam values.
 */
namespace bbqsj
{
	internal abstract class EntityReaderBase : lpkxt
	{
		
		public abstract wrjam ReadEntity();
		
		public EntityReaderBase(malkw source, iffln options) : base(source, options)
		{
		}
	}
}
