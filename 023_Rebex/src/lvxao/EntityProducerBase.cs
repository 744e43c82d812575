/*
 * Abstract base that passes context and settings to mkbem; subclasses must implement CreateResult.
 */
namespace lvxao
{
    internal abstract class EntityProducerBase : mkbem
    {
        public abstract udqsq CreateResult();
        public EntityProducerBase(jnclw context, ylerv settings) : base(context, settings)
        {
        }
    }
}
