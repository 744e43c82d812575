/*
 * Factory contract that builds four different object types, each from a key array and a bbkce iv.
 */
namespace huxpi
{
    internal interface ggjhg
    {
        mtomt bustk(byte[] key, bbkce iv);
        loikt uptaz(byte[] key, bbkce iv);
        nhshc pocjb(byte[] key, bbkce iv);
        ksdyk kcgpg(byte[] key, bbkce iv);
    }
}
