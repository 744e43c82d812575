/*
 * Writes an afgav message field by field in a fixed order, then lowers the buffer's mnjvd using
 * xxjbg.
 */
namespace niwbg
{
    internal class nebrn : uepml<afgav>
    {
        protected override void crwvw(jcebb outputBuffer, afgav message)
        {
            {
                outputBuffer.fbbnw((ushort)message.bjcvr);
                oypod.dkyjr(outputBuffer, message.gwvcq);
                outputBuffer.fobrs((byte)message.oakuj.crbou);
                oypod.dkyjr(outputBuffer, message.oakuj);
                // Each mzuju item is written with fbbnw as a ushort, so this prefix is twice the
                // item count. For example, three items give 6.
                outputBuffer.fbbnw((ushort)(message.mzuju.crbou * 2));
                message.mzuju.hnjec(outputBuffer.fbbnw);
                outputBuffer.fobrs(1);
                oypod.dkyjr(outputBuffer, message.rslci);
                fohsr(outputBuffer, message);

                message.xxjbg.nxdsh(
                    item =>
                    {
                        // For an item supplied by xxjbg, mnjvd is lowered by that item's azcbb().
                        // The second callback does nothing.
                        outputBuffer.mnjvd -= item.azcbb();
                    },
                    () =>
                    {
                    }
                );
            }
        }
    }
}
