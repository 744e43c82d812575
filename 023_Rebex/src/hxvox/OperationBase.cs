/*
 * Abstract base that makes subclasses build a slzan result and passes construction arguments to
 * bqyye.
 */
namespace hxvox
{
	
	internal abstract class OperationBase : bqyye
	{        
        public abstract slzan CreateResult();

        public OperationBase(tgzyh context, xflpd settings) : base(context, settings)
		{
        }
    }
}
