/*
 * Top-level request holding the encoded bytes of a dlrfy body, that body in parsed form, and an
 * optional signature. The public constructors build the body and encode it straight away. gvasr
 * instead streams input through an fcgca decoder, which fills tbsRequestData and the signature.
 * qqtyr then rebuilds the dlrfy from the stored bytes. xshbp writes the stored bytes rather than
 * re-encoding the body.
 */
namespace przdo;
public class lufhn : xhzls
{
/// <summary>
/// The stored encoding is what gets written, so changes made later through rzyby or rycfu do not
/// reach the output.
/// </summary>
private mklxp tbsRequestData;
private dlrfy tbsRequest;
private xjxbt signature;
public bool jnncf
{
get
{
{
return signature is not null;
}
}}
public fbpfr rzyby
{
get
{
{
return tbsRequest.pmixl;
}
}}
public klpkz rycfu
{
get
{
{
return tbsRequest.xsplh;
}
}}
public lufhn()
{
return;
}
public lufhn(fwdvc certId, params alcji[] extensions) : this(new fwdvc[]{certId}, extensions)
{
}
public lufhn(fwdvc[] certIds, params alcji[] extensions)
{
// At least one certificate ID is required. A null or empty array throws ArgumentException. The
// requestor name is always left null.
if (certIds is null || certIds.Length == 0)
{
throw new System.ArgumentException(bg.ck(27420), bg.ck(27448));
}
tbsRequest = new dlrfy(null, certIds, extensions);
tbsRequestData = new mklxp(qiytt.dznqq(tbsRequest));
}
void xhzls.egoam(ydwri type, bool constructed, int tag)
{
fcgca.jkthr(ydwri.ghauf, type, constructed);
return;
}
xhzls xhzls.rledk(ydwri type, bool constructed, int tag)
{
switch (tag)
{
case 0 :
tbsRequestData = new mklxp();
return tbsRequestData;
case 65536 :
signature = new xjxbt();
return new wvjhr(signature, 0);
default :
return null;
}
}
void xhzls.qqtyr()
{
if (tbsRequestData is null)
{
throw new System.Security.Cryptography.CryptographicException(bg.ck(27424));
}
// This depends on rledk having set tbsRequestData. A decoded request exposes rzyby and rycfu only
// after this step.
tbsRequest = new dlrfy();
fcgca.bktbh(tbsRequest, tbsRequestData.jkawh);
}
void xhzls.vszwr(byte[] buffer, int offset, int count)
{
return;
}
void xhzls.xshbp(qiytt writer)
{
if (signature is null)
{
writer.upmga(tbsRequestData);
return;
}
writer.upmga(tbsRequestData, new wvjhr(signature, 0));
}
/// <summary>
/// Copies the whole stream into the decoder, and disposing it ends decoding. The returned request
/// is then filled through the callbacks.
/// </summary>
public static lufhn gvasr(System.IO.Stream input)
{
lufhn request = new lufhn();
using (var decoder = new fcgca(request))
{
input.CopyTo(decoder);
}
return request;
}
}
