/*
 * Abstract base that makes each subclass supply GetResult and forwards construction arguments to
 * axaih.
 */
namespace rasnc
{
    abstract class ResultNodeBase : axaih
    {
        public abstract jirmo GetResult();

        public ResultNodeBase(okuxn context, ashmp options)
            : base(context, options)
        {
        }
    }
}
