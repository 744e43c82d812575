/*
 * Adds an abstract GetResult to mjyxo and passes context and options straight to its constructor.
 */
namespace qtyrc
{
    internal abstract class ResultProviderBase : mjyxo
    {
        public ResultProviderBase(esiut context, fowlo options) : base(context, options)
        {
        }

        public abstract gpfag GetResult();
    }
}
