/*
 * Running hash fed by Update; Clone branches off an independent copy.
 */
namespace swhhl {
internal interface ITranscriptHash : System.IDisposable {
	reqmc CurrentHash { get; }
	Rebex.Security.Cryptography.HashingAlgorithmId AlgorithmId { get; }
	ynbbp Algorithm { get; }
	void Update(urpyx<byte> data);
	reqmc EmptyHash { get; }
	ITranscriptHash Clone();
}
}
