/*
 * A list of wyufx entries. Every child element seen during decoding becomes a new entry, whatever
 * its tag.
 */
namespace przdo;
public class fbpfr : uoenu<wyufx>, xhzls
{
public fbpfr() : base(ydwri.ghauf)
{
return;
}
xhzls xhzls.rledk(ydwri type, bool constructed, int tag)
{
wyufx request = new wyufx();
chbin.Add(request);
return request;
}
}
