namespace niwbg
{
    internal class ohwgk : uepml<wcefl>
    {
        protected override void crwvw(jcebb outputBuffer, wcefl message)
        {
            // The type is followed by a 16-bit length and then the data, so the data is limited to
            // 65535 bytes.
            outputBuffer.fbbnw((ushort)message.coked);
            outputBuffer.fbbnw((ushort)message.adxwm.crbou);
            oypod.dkyjr(outputBuffer, message.adxwm);
        }
    }
}
