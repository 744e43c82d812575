/*
 * Reads one byte, casts it to nzvhi and pairs it with the context in an mrldr.
 */
namespace aymjo {
internal class nwvrc:gobbx<mrldr> {
public nwvrc(ekcul source,pqnpt options):base(source,options) {
}
protected override mrldr wonnz(cjvbo reader,wxlnz context) {
nzvhi request=(nzvhi)(reader.ptnuq());
return new mrldr(context,request);
}
}
}
