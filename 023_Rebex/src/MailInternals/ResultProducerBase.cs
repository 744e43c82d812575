/*
 * Abstract message component whose subclasses must return a ComponentResult from CreateResult.
 */
namespace MailInternals {
    internal abstract class ResultProducerBase : MessageComponentBase {
        public abstract ComponentResult CreateResult();
        /// <summary>
        /// Owner and settings go unchanged to the base constructor.
        /// </summary>
        public ResultProducerBase(ComponentOwner owner, ComponentSettings settings) : base(owner, settings) {
        }
    }
}
