/*
 * Abstract base whose subclasses each convert themselves into a vvipr criterion.
 */
namespace dkywv
{
    internal abstract class SearchItem : iychr
    {
        public abstract vvipr ToCriterion();

        public SearchItem(bsuaq owner, ofmit context) : base(owner, context)
        {
        }
    }
}
