/*
 * Stores either a name (eofjd) or a key hash (iwlcz), chosen by constructor. uppzb maps context
 * tags [1] and [2] to empty instances of those types.
 */
using Rebex.Security.Certificates;
namespace przdo;
internal class kqarh
{
private eofjd byName;
internal kqarh()
{
return;
}
public kqarh(DistinguishedName name)
{
byName = new eofjd(name);
}
private iwlcz byKey;
public kqarh(byte[] keyHash)
{
byKey = new iwlcz(keyHash);
}
public static xhzls uppzb(ydwri type, bool constructed, int tag)
{
switch (tag)
{
case 65537 :
return new eofjd();
case 65538 :
return new iwlcz();
default :
return null;
}
}
}
