/*
 * Writes an ozymx message as nyavm's count cast to a byte, then the nyavm items, then the iabvi
 * entries.
 */
namespace niwbg
{
    internal class vdmrp : uepml<ozymx>
    {
        protected override void crwvw(jcebb outputBuffer, ozymx message)
        {
            outputBuffer.fobrs((byte)message.nyavm.crbou);
            oypod.dkyjr(outputBuffer, message.nyavm);
            {
                // The entry total from frwxw.eohcg comes first. Each entry then writes its tgnjd
                // label length, the label bytes, and its mcqnd through fohsr.
                oypod.klxla(outputBuffer, (xuyex)frwxw.eohcg(message.iabvi));
                foreach (phkfj playload in message.iabvi)
                {
                    gaksa<byte> labelRaw = playload.tgnjd();
                    oypod.klxla(outputBuffer, (xuyex)labelRaw.crbou);
                    oypod.dkyjr(outputBuffer, labelRaw);
                    fohsr(outputBuffer, playload.mcqnd);
                }
            }
        }
    }
}
