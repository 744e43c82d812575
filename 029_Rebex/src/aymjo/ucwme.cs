/*
 * Reads an rtmir in fixed field order: two uint values, then a nonce with a byte length, then a
 * ticket with a ushort length, then extensions via the inherited ovgoh.
 */
namespace aymjo {
internal class ucwme:gobbx<rtmir> {
public ucwme(ekcul source,pqnpt options):base(source,options) {
}
protected override rtmir wonnz(cjvbo reader,wxlnz context) {
uint lifetime=(reader.jsjnp());
uint ageAdd=(reader.jsjnp());
byte nonceLength=(reader.ptnuq());
lpinh<byte> nonce=(reader.ummij((int)(nonceLength)));
ushort ticketLength=(reader.ylusb());
lpinh<byte> ticket=(reader.ummij((int)(ticketLength)));
jlcqf extensions=(ovgoh(reader,context));
return new rtmir(context,lifetime,ageAdd,nonce,ticket,extensions);
}
}
}
