/*
 * Reads and writes six optional fields; each stays null when absent and is written only when set.
 * Read case 65536+n creates field n and wraps it with index n, in rkbhc for n=0 or in ciiqo for n
 * from 1 to 5. zxplz writes it back with mnthi(n). The boolean properties return false for an
 * absent field.
 */
namespace doydn;
internal class zmghm:nqprr {
private otodd distributionPoint;
private izrom onlyUserCertificates;
private izrom onlyCaCertificates;
private boyjj onlySomeReasons;
private izrom indirectCrl;
private izrom onlyAttributeCertificates;
public otodd lgcmn{get{return distributionPoint;}}
public bool abobf{get{return onlyUserCertificates==null?false:onlyUserCertificates.tauab();}}
public bool feqiu{get{return onlyCaCertificates==null?false:onlyCaCertificates.tauab();}}
public bool zrwlb{get{return indirectCrl==null?false:indirectCrl.tauab();}}
public bool rneqm{get{return onlyAttributeCertificates==null?false:onlyAttributeCertificates.tauab();}}
/// <summary>
/// An absent onlySomeReasons gives default(ernyi); otherwise the value of csexv() is cast directly
/// to ernyi.
/// </summary>
public ernyi khuwf {get{return onlySomeReasons==null?default(ernyi):(ernyi)onlySomeReasons.csexv();}}
void nqprr.rxcju(nsxyi level,bool isDefinedLength,int tag) {jxafg.znwfy(nsxyi.pumhy,level,isDefinedLength);}
nqprr nqprr.pkbok(nsxyi level,bool isDefinedLength,int tag) {
switch(tag) {
case 65536:distributionPoint=new otodd();return new rkbhc(distributionPoint,0);
case 65537:onlyUserCertificates=new izrom();return new ciiqo(onlyUserCertificates,1);
case 65538:onlyCaCertificates=new izrom();return new ciiqo(onlyCaCertificates,2);
case 65539:onlySomeReasons=new boyjj();return new ciiqo(onlySomeReasons,3);
case 65540:indirectCrl=new izrom();return new ciiqo(indirectCrl,4);
case 65541:onlyAttributeCertificates=new izrom();return new ciiqo(onlyAttributeCertificates,5);
}
return null;
}
/// <summary>
/// No field is required, so an empty structure reads without error.
/// </summary>
void nqprr.zcczb() {}
void nqprr.opepz(byte[] buffer,int index,int count) {}
void nqprr.zxplz(lrzpm w) {
if(distributionPoint!=null) {w.mnthi(0,distributionPoint);}
if(onlyUserCertificates!=null) {w.mnthi(1,onlyUserCertificates);}
if(onlyCaCertificates!=null) {w.mnthi(2,onlyCaCertificates);}
if(onlySomeReasons!=null) {w.mnthi(3,onlySomeReasons);}
if(indirectCrl!=null) {w.mnthi(4,indirectCrl);}
if(onlyAttributeCertificates!=null) {w.mnthi(5,onlyAttributeCertificates);}
}
}
