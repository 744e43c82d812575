/*
 * One request entry: a certificate ID plus optional extensions under context tag [0]. Decoding
 * requires the ID, and writing leaves out an empty extension list.
 */
namespace przdo;
public class wyufx : xhzls
{
private fwdvc certId;
public fwdvc ebxhl
{
get
{
{
return certId;
}
}}
private klpkz extensions;
/// <summary>
/// Creates an empty list on first access so callers can add to it. An untouched or empty list is
/// still not written.
/// </summary>
public klpkz gujtk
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
internal wyufx()
{
return;
}
public wyufx(fwdvc id)
{
certId = id;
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
certId = new fwdvc();
return certId;
case 65536 :
extensions = new klpkz();
return new wvjhr(extensions, 0);
default :
return null;
}
}
void xhzls.qqtyr()
{
if (certId is null)
{
throw new System.Security.Cryptography.CryptographicException(bg.ck(26716));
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
/// Extensions are wrapped as [0] only when they hold entries. Otherwise only the certificate ID is
/// written.
/// </summary>
void xhzls.xshbp(qiytt writer)
{
if (extensions is not null && extensions.Count != 0)
{
writer.upmga(certId, new wvjhr(extensions, 0));
return;
}
writer.upmga(certId);
}
}
