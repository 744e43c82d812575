/*
 * Contract that exposes a pdnrg<byte> through pixez, along with two bool properties and a long.
 */
namespace huxpi
{
    internal interface famog
    {
        pdnrg<byte> pixez();
        bool ekkhf { get; }
        long rukht { get; }
        bool cufnj { get; }

    }
}
