/*
 * Delegate taking a remote endpoint and a zcciv token, returning yxnnp.
 */
namespace swhhl {
internal delegate yxnnp EndPointDraterior(System.Net.EndPoint remoteEndPoint, zcciv ct);
}
