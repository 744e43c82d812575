/*
 * An nmaqo of ubcgl whose pkbok appends a new empty ubcgl to raepx for each child read.
 */
namespace doydn;
internal class opuje:nmaqo<ubcgl>,nqprr {
internal opuje():base(nsxyi.thfgf) {}
nqprr nqprr.pkbok(nsxyi level,bool isDefinedLength,int tag) {
ubcgl attribute=new ubcgl();
this.raepx.Add(attribute);
return attribute;
}
}
