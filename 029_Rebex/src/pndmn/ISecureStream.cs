/*
 * Sends and receives ArraySegment<byte> buffers. ITlsConnection has all six of the same base
 * interfaces.
 */
namespace pndmn {
    internal interface ISecureStream : pndmn.veczw , pndmn.kekcu , pndmn.rfgpv , System.IDisposable ,pndmn.ntjwh , pndmn.dkxis   {
        pndmn.jeotg<int> Receive(System.ArraySegment <byte>buffer);
        pndmn.jeotg<int> Send(System.ArraySegment<byte> buffer);
    }
}
