/*
 * A list of alcji extensions. Decoding appends a new entry for every child element, and the string
 * indexer finds one by OID.
 */
using System.Linq;
namespace przdo;
public class klpkz : uoenu<alcji>, xhzls
{
internal klpkz() : base(ydwri.ghauf)
{
return;
}
internal static klpkz wrwpg(params alcji[] items)
{
var list = new klpkz();
if (items is not null)
{
foreach (alcji item in items)
{
list.Add(item);
}
}
list.chehy();
return list;
}
public alcji this[string oid]
{
get
{
if (oid is null)
{
throw new System.ArgumentNullException(bg.ck(31416));
}
// Returns the first extension whose sozax equals the OID, so among duplicates the earlier one
// wins. Returns null when none matches.
return chbin.FirstOrDefault(extension => extension.sozax == oid);
}
}

xhzls xhzls.rledk(ydwri type, bool constructed, int tag)
{
alcji c = new alcji();
chbin.Add(c);
return c;
}
}
