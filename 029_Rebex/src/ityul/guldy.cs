/*
 * Data operations that take either a byte[] window (offset and count) or pwext<byte> data, some
 * with an int id or zrbod cancellation, each returning zqpvy<int>. Three further operations return
 * yrpio.
 */
namespace ityul
{
    using Rebex.Net;

    internal interface guldy
    {
        bool chcfq { get; }

        int vrmcx { get; }

        zqpvy<int> fcvnd(byte[] buffer, int offset, int count);

        zqpvy<int> olvcl(int id, byte[] buffer, int offset, int count);

        zqpvy<int> ziiya(int id, pwext<byte> data);

        zqpvy<int> gxfwg(int id, pwext<byte> data, zrbod cancellation);

        zqpvy<int> gcqkw(pwext<byte> data);

        zqpvy<int> dsuan(pwext<byte> data, zrbod cancellation);

        yrpio gjiyj();

        /// <summary>
        /// timeout is nullable, so null is distinct from 0.
        /// </summary>
        yrpio ldcpl(int? timeout);

        yrpio caiqz();

        string iuxlk { get; }
    }
}
