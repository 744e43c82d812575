/*
 * Decoding collection whose rledk appends a fresh kezmc for every child element, ignoring its tag
 * and index.
 */
namespace przdo;

using System.Security.Cryptography;

internal class akwrc : uoenu<kezmc>, xhzls
{
    #region Constructors

    public akwrc()
        : base(ydwri.ghauf)
    {
    }

    #endregion

    xhzls xhzls.rledk(ydwri tag, bool isPrimitive, int index)
    {
        var result = new kezmc();
        this.chbin.Add(result);
        return result;
    }
}
