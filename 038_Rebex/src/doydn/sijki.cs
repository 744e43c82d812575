/*
 * An nmaqo of opuje that adds a new opuje to raepx for each child read.
 */
namespace doydn;
internal class sijki:nmaqo<opuje>,nqprr {
internal sijki():base(nsxyi.pumhy) {}
nqprr nqprr.pkbok(nsxyi level,bool isDefinedLength,int tag) {
opuje item=new opuje();
this.raepx.Add(item);
return item;
}
}
