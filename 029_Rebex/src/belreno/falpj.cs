/*
 * Turns an hhfvf package into an mtyfy<byte> buffer.
 */
namespace belreno
{
    interface falpj
    {
        mtyfy<byte> rhoja(hhfvf package);
    }
}
