/*
 * Static helpers that build application data for a session from certificates. kbioe has
 * encryptionInfo.fmwqi produce fragments from the local certificates and response.hwcph(), and
 * decrypts them through nxvwi. When qnlhh holds it returns an ihyoc made from wtpci and those
 * fragments; otherwise it returns ikyap. nxvwi decrypts with the cipher, using huafr.htpmq of
 * connectionId and session.layao as additional data, then passes the chains and plaintexts to
 * session.vygsc. ikowz builds a comparable mdlvj straight from local certificates.
 */
using System.Linq;
using Rebex;
namespace przdo
{
internal static class yxapd
{
public static nhffi<ihyoc> kbioe(
hevyd session,
saiiq response,
vtjyj<lzaya> localCertificates,
vtjyj<ttwlg> localCertificateChains,
ocebc encryptionInfo,
nedlx cipher)
{
vtjyj<jxget> dataFragments = encryptionInfo.fmwqi(localCertificates, ArrayView<byte>.Empty, response.hwcph());
nhffi<hevyd> decryptResult = nxvwi(session, dataFragments, localCertificateChains, ArrayView<byte>.Empty, cipher);
if (decryptResult.qnlhh) return new ihyoc(decryptResult.wtpci, dataFragments);
return decryptResult.ikyap;
}
public static nhffi<hevyd> nxvwi(
hevyd session,
vtjyj<jxget> decryptedDataHeader,
vtjyj<ttwlg> certificateChains,
ArrayView<byte> connectionId,
nedlx cipher)
{
var applicationAdditionalData = huafr.htpmq<byte>(connectionId, session.layao);
vtjyj<arapb> decryptedData;
// When qtlus holds, only xuzjr is decrypted; otherwise each element of mlghe is decrypted, in
// order, into an array.
if (decryptedDataHeader.qtlus)
{
var dataFragment = decryptedDataHeader.xuzjr;
decryptedData = cipher.bgspm((qrfuh)dataFragment.rxknr.qtwau.owpys, applicationAdditionalData, dataFragment.jgghz);
}
else
{
decryptedData = decryptedDataHeader.mlghe.Select(
d => cipher.bgspm((qrfuh)d.rxknr.qtwau.owpys, applicationAdditionalData, d.jgghz)).ToArray();
}
mdlvj applicationData = new mdlvj(
new ssiyf(
certificateChains,
decryptedData),
nqscu.cbmpd);
return session.vygsc(applicationData);
}
public static mdlvj ikowz(vtjyj<lzaya> localCertificates)
{
vtjyj<ttwlg> certificateChains;
vtjyj<arapb> certificates;
if (localCertificates.qtlus)
{
var localCertificate = localCertificates.xuzjr;
certificateChains = new ttwlg(localCertificate.xewwy.dcheq, localCertificate.mamhq);
certificates = new arapb(kcysh.tpwzo(localCertificate.mkttw.ugjxm));
}
else
{
certificateChains = localCertificates.mlghe.Select(k => new ttwlg(k.xewwy.dcheq, k.mamhq)).ToArray();
certificates = localCertificates.mlghe.Select(k => new arapb(kcysh.tpwzo(k.mkttw.ugjxm))).ToArray();
}
var fragment = new mdlvj(new ssiyf(certificateChains, certificates), nqscu.cbmpd, true);
return fragment;
}
}
}
