/*
 * Holds a raw ClientHello and the records to replay after it, both hcidl<byte> values set only by
 * the constructor, since the setters are private; the static properties cast two aqvds fields to
 * supply default values.
 */
using System;

namespace drxhr
{

internal class TlsClientHelloReplay {


public hcidl<byte> ClientHelloRawData
{
get {
return clientHelloRaw;
}
private set {
clientHelloRaw = value;
}
}


public hcidl<byte> ReplayRecordsData
{
get {
return replayRecords;
}
private set {
replayRecords = value;
}
}

private hcidl<byte> clientHelloRaw, replayRecords;

public TlsClientHelloReplay (hcidl<byte> clientHelloRawData, hcidl<byte> replayRecordsData)
{
// Only the ClientHello is checked here; the replay records are stored even when their iajoc is
// set.
if (clientHelloRawData.iajoc)
throw new ArgumentNullException (global::ez.fo(46516));

ClientHelloRawData = clientHelloRawData;
ReplayRecordsData = replayRecordsData;
}


public static hcidl<byte> DefaultClientHello
{
get {
return (hcidl<byte>) aqvds.tazdc;
}
}

public static hcidl<byte> DefaultReplayRecords
{
get {
return (hcidl<byte>) aqvds.acrst;
}
}
}
}
