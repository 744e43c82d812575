/*
 * Declares an abstract base whose subclasses must create a result.
 */
namespace mokme
{
    abstract class ResultProducerBase : mokme.ieynq
    {
        public abstract mokme.bbvfn CreateResult();
        /// <summary>
        /// Passes both arguments unchanged to the base constructor.
        /// </summary>
        public ResultProducerBase(mokme.hxdir context, mokme.meihc options) : base(context, options)
        {}
    }
}
