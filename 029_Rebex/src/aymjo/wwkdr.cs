/*
 * Reads a tbvdl in fixed order: a ushort version, 32 random bytes, a session id with a byte
 * length, a ushort cipher suite, a compression byte, then extensions.
 */
using aymjo;
namespace aymjo {
internal class wwkdr:gobbx<tbvdl> {
public wwkdr(ekcul source,pqnpt options):base(source,options) {
}
protected override tbvdl wonnz(cjvbo reader,wxlnz context) {
ushort versionValue=(reader.ylusb());
hfgcr version=((hfgcr)versionValue);
byte[] random=(reader.unzli(32));
byte sessionIdLength=(reader.ptnuq());
lpinh<byte> sessionId=(reader.ummij((int)(sessionIdLength)));
ushort cipherSuite=(reader.ylusb());
byte compression=(reader.ptnuq());
jlcqf extensions=(ovgoh(reader,context));
tbvdl message=(new tbvdl(context,version,(lpinh<byte>)random,sessionId,compression,cipherSuite,extensions));
// When the built message's ngkoa().ezhvx holds, each extension type must pass ngxve.mugqx for this
// context; the first one that fails throws cffcx, so no message is returned.
if(message.ngkoa().ezhvx) {
foreach(ohzsi extension in message.rspba) {
xblaa extensionType=(extension.wkfpx);
if((!ngxve.mugqx(context,extensionType)))
throw new cffcx(yvbhm.qjjot(qkjne,(object)extensionType));
}
}
return message;
}
}
}
