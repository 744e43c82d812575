/*
 * Holds the status of one certificate: its ID, a status choice, a thisUpdate time, an optional
 * nextUpdate time and optional extensions. The public constructor builds times with type zthhr and
 * stores extensions only when some are given. During decoding, rledk creates each field as its
 * element arrives, qqtyr checks that the three required fields are present, and xshbp writes them
 * back in the same order. The ureaw getter returns null when no nextUpdate exists. The lqoot
 * getter creates an empty extension list on first use.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
namespace przdo;
public class ebkgu : xhzls
{
private fwdvc certId;
public fwdvc tuonb
{
get
{
{
return certId;
}
}}
private mrisd certStatus;
public mrisd iewlc
{
get
{
{
return certStatus;
}
}}
private lwaal thisUpdate;
public System.DateTime pyqbi
{
get
{
{
return thisUpdate.wcfpd();
}
}}
private lwaal nextUpdate;
public System.Nullable<System.DateTime> ureaw
{
get
{
{
if (nextUpdate is null)
{
return default;
}
return nextUpdate.wcfpd();
}
            
}}
private klpkz extensions;
public klpkz lqoot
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
internal ebkgu()
{
return;
}
public ebkgu(fwdvc id, mrisd status, System.DateTime thisUpdateTime, System.Nullable<System.DateTime> nextUpdateTime, params alcji[] singleExtensions)
{
certId = id;
certStatus = status;
thisUpdate = new lwaal(thisUpdateTime, ydwri.zthhr);
if (nextUpdateTime.HasValue)
{
nextUpdate = new lwaal(nextUpdateTime.Value, ydwri.zthhr);
}
if (singleExtensions is not null && singleExtensions.Length != 0)
{
extensions = klpkz.wrwpg(singleExtensions);
}
}
void xhzls.egoam(ydwri type, bool constructed, int tag)
{
fcgca.jkthr(ydwri.ghauf, type, constructed);
return;
}
/// <summary>
/// Untagged elements arrive as 0 for the certificate ID and 1 for thisUpdate. Context tags are
/// numbered from 65536.
/// </summary>
xhzls xhzls.rledk(ydwri type, bool constructed, int tag)
{
if (tag == 0)
{
certId = new fwdvc();
return certId;
}
if (tag == 1)
{
thisUpdate = new lwaal();
return thisUpdate;
}
switch (tag)
{
// Context tags 65536 and 65537 are shared by two things. Before thisUpdate has been read they
// start the status choice. After it they mean nextUpdate ([0]) or extensions ([1]). For example,
// the order certId, tag 65537, thisUpdate, tag 65536 yields a status with tag 1 and then a
// nextUpdate. Tag 65538 is always a status.
case 65536 :
if (thisUpdate is not null)
{
nextUpdate = new lwaal();
return new wvjhr(nextUpdate, 0);
}
certStatus = mrisd.phykl(type, constructed, tag);
return certStatus;
case 65537 :
if (thisUpdate is not null)
{
extensions = new klpkz();
return new wvjhr(extensions, 1);
}
certStatus = mrisd.phykl(type, constructed, tag);
return certStatus;
case 65538 :
certStatus = mrisd.phykl(type, constructed, tag);
return certStatus;
default :
return null;
}
}
/// <summary>
/// Each missing required field throws its own CryptographicException message. Extensions are
/// optional.
/// </summary>
void xhzls.qqtyr()
{
if (certId is null)
{
throw new System.Security.Cryptography.CryptographicException(bg.ck(27224));
}
if (certStatus is null)
{
throw new System.Security.Cryptography.CryptographicException(bg.ck(27235));
}
if (thisUpdate is null)
{
throw new System.Security.Cryptography.CryptographicException(bg.ck(27150));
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
/// The status choice is written bare, between the ID and thisUpdate. The optional fields are
/// wrapped as [0] and [1], which matches the tags rledk tests for.
/// </summary>
void xhzls.xshbp(qiytt writer)
{
System.Collections.Generic.List<xhzls> items = new System.Collections.Generic.List<xhzls>();
items.Add(certId);
items.Add(certStatus);
items.Add(thisUpdate);
if (nextUpdate is not null)
{
items.Add(new wvjhr(nextUpdate, 0));
}
if (extensions is not null && extensions.Count > 0)
{
items.Add(new wvjhr(extensions, 1));
}
writer.qknqc(items);
}
}
