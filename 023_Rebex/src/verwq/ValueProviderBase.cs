/*
 * Subclasses supply Value, which the jrbsn override returns unchanged; the constructor passes
 * model and formatting straight to ceodl.
 */
namespace verwq
{
    internal abstract class ValueProviderBase : ceodl
    {
        public abstract ytrqw Value { get; }

        public ValueProviderBase(butgw model, dvtks formatting) : base(model, formatting)
        {
        }
        public override ytrqw jrbsn()
        {
            return Value;
        }
    }
}
