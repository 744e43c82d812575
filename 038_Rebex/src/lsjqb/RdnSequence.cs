/*
 * An lxxpv of RelativeDistinguishedName using sqabf.clkef; dtrwr ignores the index and appends a
 * fresh element to cipgn for each call.
 */
namespace lsjqb
{
    internal class RdnSequence : lxxpv<RelativeDistinguishedName>, irtks
    {
        // Methods
        internal RdnSequence() : base(sqabf.clkef)
        {
        }

        irtks irtks.dtrwr(sqabf warehouse_context, bool constructed, int index)
        {
            RelativeDistinguishedName item = new RelativeDistinguishedName();
            this.cipgn.Add(item);
            return item;
        }
    }
}
