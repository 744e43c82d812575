/*
 * Base for annvo nodes whose frkhr call returns the Result property that each subclass supplies.
 */
namespace wngis
{
    internal abstract class ConstantResultNode : annvo
    {
        public abstract tneuk Result { get; }

        /// <summary>
        /// Passes model and formatting unchanged to annvo.
        /// </summary>
        public ConstantResultNode(zhwcz model, dtqzu formatting)
            : base(model, formatting)
        {
        }

        /// <inheritdoc/>
        public override tneuk frkhr()
        {
            return Result;
        }
    }
}
