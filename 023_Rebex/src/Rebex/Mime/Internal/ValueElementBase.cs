/*
 * Gives elements a GetValue that returns the abstract Value each subclass implements.
 */
namespace Rebex.Mime.Internal
{
    internal abstract class ValueElementBase : ElementBase
    {
        public override ElementValue GetValue()
        {
            return Value;
        }

        public abstract ElementValue Value { get; }

        /// <summary>
        /// Adds no state; context and options go to ElementBase unchanged.
        /// </summary>
        public ValueElementBase(ElementContext context, ElementOptions options) : base(context, options)
        {
        }
    }
}
