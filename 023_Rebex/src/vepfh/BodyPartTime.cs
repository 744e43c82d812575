/*
 * Defines an abstract base whose subclasses must supply their value through GetValue.
 */
using Rebex.Net;

namespace vepfh
{
    internal abstract class BodyPartTime : hdnoo
    {
        // methods

        public abstract xzbkr GetValue();

        /// <summary>
        /// Passes both arguments unchanged to the base constructor.
        /// </summary>
        public BodyPartTime(qbhbz model, qrlnn formatting) : base(model, formatting)
        {
        }
    }
}
