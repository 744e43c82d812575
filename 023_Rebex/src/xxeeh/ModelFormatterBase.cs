/*
 * Abstract fobax subclass whose derived types must supply an mmpfu result.
 */
using xxeeh;
using rxufq;

namespace xxeeh
{
    abstract class ModelFormatterBase : fobax
    {
        public abstract mmpfu CreateResult();

        /// <summary>
        /// Forwards both arguments unchanged to the fobax constructor.
        /// </summary>
        public ModelFormatterBase(wumib model, pdauz formatting) : base (model, formatting)
        {
        }
    }
}
