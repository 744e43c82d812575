/*
 * Adapts GetResult to return the abstract Result property, so subclasses supply their result as a
 * property.
 */
namespace qtyrc
{
    internal abstract class PropertyResultProvider : ResultProviderBase
    {
        public abstract gpfag Result { get; }

        public PropertyResultProvider(esiut context, fowlo options) : base(context, options)
        {
        }

        public override gpfag GetResult()
        {
            return Result;
        }
    }
}
