namespace fenronix
{
    internal interface urgmf
    {
        byte[] pcqiw();

        byte[] ibozv(byte[] remotePublicKey);
    }
}
