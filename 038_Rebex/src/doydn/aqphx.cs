/*
 * Wraps one qofwh so that it can be written through w.ouuyx as a single child. Every reading
 * member throws NotSupportedException, so instances are only written, never read into.
 */
namespace doydn;
internal class aqphx:nqprr {
private readonly qofwh content;
public aqphx(qofwh content) {this.content=content;}
void nqprr.rxcju(nsxyi level,bool isDefinedLength,int tag) {throw new System.NotSupportedException();}
nqprr nqprr.pkbok(nsxyi level,bool isDefinedLength,int tag) {throw new System.NotSupportedException();}
void nqprr.opepz(byte[] buffer,int index,int count) {throw new System.NotSupportedException();}
void nqprr.zcczb() {throw new System.NotSupportedException();}
void nqprr.zxplz(lrzpm w) {w.ouuyx(new nqprr[] {content});}
}
