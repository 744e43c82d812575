namespace belreno
{
    interface pmnby
    {
        byte[] pirzr();

        byte[] eqnbl(byte[] data);
    }
}
