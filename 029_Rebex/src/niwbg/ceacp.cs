/*
 * Writes a cnczh message as srbtt's count cast to a byte, then the srbtt items, then the inherited
 * fohsr output.
 */
namespace niwbg
{
    internal class ceacp : uepml<cnczh>
    {
        protected override void crwvw(jcebb outputBuffer, cnczh message)
        {
            outputBuffer.fobrs((byte)message.srbtt.crbou);
            oypod.dkyjr(outputBuffer, message.srbtt);

            fohsr(outputBuffer, message);
        }
    }
}
