/*
 * Abstract base for subclasses that build a tdgzl result; its constructor passes context and
 * settings to yalit.
 */
namespace sihpa
{
    abstract class ResultProducerBase : yalit
    {
        public abstract tdgzl CreateResult();

        public ResultProducerBase(jimup context, ripxk settings) : base(context, settings) { }
    }
}
