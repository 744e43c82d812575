/*
 * Two abstract layers over pvwwr: the first demands GetValue, the second answers it from an
 * abstract Value property.
 */
namespace jikdl
{
    internal abstract class FormattedModelElement : pvwwr
    {
        public FormattedModelElement(jaxnf model, obacd formatting) : base(model, formatting)
        {
        }

        public abstract dnjvc GetValue();
    }

    internal abstract class FixedValueElement : FormattedModelElement
    {
        public FixedValueElement(jaxnf model, obacd formatting) : base(model, formatting)
        {
        }

        public abstract dnjvc Value { get; }
        /// <summary>
        /// Subclasses override only Value; GetValue forwards to it.
        /// </summary>
        public override dnjvc GetValue()
        {
            return Value;
        }
    }
}
