namespace rpolm
{
    internal interface wgusm
    {
        byte[] hahvw();
        byte[] bouzt(byte[] p0);
    }
}
