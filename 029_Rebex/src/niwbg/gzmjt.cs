/*
 * Writes a qcljj message as only its kimkp items, passed to oypod.dkyjr.
 */
namespace niwbg
{
    internal class gzmjt : uepml<qcljj>
    {
        protected override void crwvw(jcebb outputBuffer, qcljj message)
        {
            oypod.dkyjr(outputBuffer, message.kimkp);
        }
    }
}
