/*
 * Abstract base on evwph that hands its context and options unchanged to the base constructor and
 * leaves producing the result to subclasses.
 */
namespace kfikn
{
    using elcxb;
    using evwph;
    using fylqa;
    using hvgpl;
    using mosfh;
    using okrnn;
    using rjubg;
    using smmuj;
    using uayoj;
    using wlkqj;

    abstract class AbstractEntity : evwph
    {
        public AbstractEntity(cflad context, mnojs options)
            : base(context, options)
        {
        }
        /// <summary>
        /// Each concrete subclass must supply this wlkqj value.
        /// </summary>
        public abstract wlkqj GetResult();
    }
}
