/*
 * Pairs a client hello's raw bytes with replay record bytes, both set only by the constructor
 * through private setters, and exposes two static presets cast from alqbs.
 */
namespace ppcvu {
internal class ClientHelloReplayData {
private jqjmn<byte> clientHelloRawDataValue;
private jqjmn<byte> replayRecordsDataValue;
public ClientHelloReplayData(jqjmn<byte> clientHelloRawData, jqjmn<byte> replayRecordsData) {
int check;
// When hhajl is true, check becomes 0 and construction fails with ArgumentNullException;
// replayRecordsData gets no such check and is stored as given.
if (clientHelloRawData.hhajl) {
check = 0;
} else {
check = 1;
}
if (check==0) {
throw new System.ArgumentNullException("clientHelloRawData");
}
ClientHelloRawData = clientHelloRawData;
ReplayRecordsData = replayRecordsData;
}
public jqjmn<byte> ClientHelloRawData {
get {
return clientHelloRawDataValue;
}
private set {
clientHelloRawDataValue = value;
}
}
public jqjmn<byte> ReplayRecordsData {
get {
return replayRecordsDataValue;
}
private set {
replayRecordsDataValue = value;
}
}
public static jqjmn<byte> FirstPreset {
get {
return (jqjmn<byte>)alqbs.qoper;
}
}
public static jqjmn<byte> SecondPreset {
get {
return (jqjmn<byte>)alqbs.sutkw;
}
}
}
}
