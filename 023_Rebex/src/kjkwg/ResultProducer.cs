/*
 * Abstract base passing both constructor arguments to its base; subclasses implement CreateResult.
 */
namespace kjkwg
{
    internal abstract class ResultProducer : yxufa
    {
        public abstract yecbp CreateResult();

        public ResultProducer(rzqik source, whgzy settings)
            : base(source, settings)
        {
        }
    }
}
