/*
 * TLS connection driving the handshake. It processes messages, runs steps, sends alerts, reads
 * records, and writes records with read and write secrets.
 */
namespace swhhl {
internal interface ITlsConnection : zvoph, fdxxg, edwtk, System.IDisposable, kamxo, sgpso, oxyte {
	smsua ProcessMessage(oicls message);
	smsua RunStep(IHandshakeMessageStep step);
	smsua SendAlert(ygais alert);
	zeodo<int> WriteRecord(grftf record, vmlce<odcbg> readSecret, vmlce<odcbg> writeSecret);
	zeodo<int> WriteRecord(grftf record, vmlce<odcbg> readSecret, vmlce<odcbg> writeSecret, bool flush);
	zeodo<sdecp> ReadRecord();
	smsua UpdateReadSecret(vmlce<odcbg> secret);
}
}
