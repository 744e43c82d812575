/*
 * An lxxpv of AttributeTypeAndValue using sqabf.dxmuw; dtrwr ignores the index and appends a fresh
 * element to cipgn for each call.
 */
namespace lsjqb
{
    internal class RelativeDistinguishedName : lxxpv<AttributeTypeAndValue>, irtks
    {
        // Methods
        internal RelativeDistinguishedName() : base(sqabf.dxmuw)
        {
        }

        irtks irtks.dtrwr(sqabf warehouse_context, bool constructed, int index)
        {
            AttributeTypeAndValue item = new AttributeTypeAndValue();
            this.cipgn.Add(item);
            return item;
        }
    }
}
