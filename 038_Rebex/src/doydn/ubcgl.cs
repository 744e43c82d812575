/*
 * A pair of a cqvmj type and a zckqy value, read as children 0 and 1 and written in that order;
 * other tags return null.
 */
namespace doydn;
internal class ubcgl:nqprr {
private readonly cqvmj attributeType;
private readonly zckqy attributeValue;
public ubcgl() {attributeType=new cqvmj();attributeValue=new zckqy();}
/// <summary>
/// The value is encoded once here with lrzpm.syuuw, and only the resulting bytes are kept in the
/// zckqy.
/// </summary>
public ubcgl(fhtbn oid,nqprr value) {
attributeType=new cqvmj(oid);
attributeValue=new zckqy(lrzpm.syuuw(value));
}
public fhtbn kvcro {get{return attributeType.xrlcw;}}
public byte[] dhqbo {get{return attributeValue.dscdc;}}
void nqprr.rxcju(nsxyi level,bool isDefinedLength,int tag) {jxafg.znwfy(nsxyi.pumhy,level,isDefinedLength);}
nqprr nqprr.pkbok(nsxyi level,bool isDefinedLength,int tag) {
switch(tag) {
case 0:return attributeType;
case 1:return attributeValue;
}
return null;
}
void nqprr.opepz(byte[] buffer,int index,int count) {}
void nqprr.zcczb() {}
void nqprr.zxplz(lrzpm w) {w.ouuyx(new nqprr[] {attributeType,attributeValue});}
}
