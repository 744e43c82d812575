/*
 * Decrypts one record using optional cipher, secret and read sequence.
 */
namespace swhhl {
internal interface IRecordDecryptor {
	psikz<lvhqj> Decrypt(urpyx<byte> record, vmlce<mnprx> cipher, vmlce<tecjv> secret, IReadSequenceCounter sequence);
}
}
