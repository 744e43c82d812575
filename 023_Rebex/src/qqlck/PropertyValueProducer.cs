/*
 * Implements GetValue by returning the abstract Value property, so subclasses only supply a
 * getter.
 */
namespace qqlck
{
    internal abstract class PropertyValueProducer : ValueProducer
    {
        public PropertyValueProducer(aqftr source, ietpk settings) : base(source, settings) {}
        public abstract ivkjf Value { get; }

        public override ivkjf GetValue() {
            return Value;
        }
    }
}
