/*
 * Represents a request body that can be built from a requestor name, certificate IDs and
 * extensions, or filled in by the decoder through the xhzls callbacks. While reading, rledk
 * creates each field as its element arrives and qqtyr then checks what was read. While writing,
 * xshbp emits only the fields that are set, in a fixed order. The xsplh getter creates an empty
 * extension list on first use, so callers can add to it. That list is still written only if it has
 * entries.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
namespace przdo;
internal class dlrfy : xhzls
{
/// <summary>
/// The version is written only when it was read with a value other than 0, so a default version is
/// left out of the output.
/// </summary>
private const int DefaultVersion = 0;
private henaf version;
private ptsgi requestorName;
private fbpfr requestList;
public fbpfr pmixl
{
get
{
{
return requestList;
}
}}
private klpkz extensions;
public klpkz xsplh
{
get
{
{
if (extensions is null)
{
return extensions = klpkz.wrwpg();
}
return extensions;
}
            
}}
internal dlrfy()
{
return;
}
public dlrfy(ptsgi requestor, fwdvc[] certIds, params alcji[] requestExtensions)
{
requestorName = requestor;
requestList = new fbpfr();
foreach (fwdvc certId in certIds)
{
requestList.Add(new wyufx(certId));
}
if (requestExtensions is not null && requestExtensions.Length != 0)
{
extensions = klpkz.wrwpg(requestExtensions);
}
}
void xhzls.egoam(ydwri type, bool constructed, int tag)
{
fcgca.jkthr(ydwri.ghauf, type, constructed);
return;
}
/// <summary>
/// A tag of 65536 + n pairs with a field wrapped as wvjhr(x, n) in xshbp. The untagged request list
/// is matched by 0. Any other tag returns null.
/// </summary>
xhzls xhzls.rledk(ydwri type, bool constructed, int tag)
{
switch (tag)
{
case 65536 :
version = new henaf();
return new wvjhr(version, 0);
case 65537 :
requestorName = new ptsgi();
return new wvjhr(requestorName, 1);
case 0 :
requestList = new fbpfr();
return requestList;
case 65538 :
extensions = new klpkz();
return new wvjhr(extensions, 2);
default :
return null;
}
}
/// <summary>
/// The request list is the only required field, and its absence throws. Parsed extensions get the
/// same chehy call that wrwpg makes on new lists.
/// </summary>
void xhzls.qqtyr()
{
if (requestList is null)
{
throw new System.Security.Cryptography.CryptographicException(bg.ck(27589));
}
if (extensions is not null)
{
extensions.chehy();
}
}
void xhzls.vszwr(byte[] buffer, int offset, int count)
{
return;
}
/// <summary>
/// Writes the fields in order: version, requestor name, request list, extensions, leaving out any
/// that are absent or empty.
/// </summary>
void xhzls.xshbp(qiytt writer)
{
var items = new System.Collections.Generic.List<xhzls>(); 
if (version is not null && version.xdkqd() != DefaultVersion)
{
items.Add(new wvjhr(version, 0));
}
if (requestorName is not null)
{
items.Add(new wvjhr(requestorName, 1));
}
items.Add(requestList);
if (extensions is not null && extensions.Count > 0)
{
items.Add(new wvjhr(extensions, 2));
}
writer.qknqc(items);
}
}
