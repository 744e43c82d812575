/*
 * Computes or checks finished verify data from a context and secret.
 */
namespace swhhl {
internal interface IFinishedCalculator : System.IDisposable {
	jpatv Compute(qncvh context, nspoh secret);
	bool Verify(qncvh context, nspoh secret, urpyx<byte> verifyData);
}
}
