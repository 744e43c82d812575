/*
 * Abstract base whose subclasses forward context and options to hkdac and return a ttscg from
 * CreateResult.
 */
namespace fxdmr
{
    internal abstract class ResultProducerBase : hkdac
    {
        public ResultProducerBase(tkete context, szlxv options) : base(context, options)
        {
        }

        public abstract ttscg CreateResult();
    }
}
