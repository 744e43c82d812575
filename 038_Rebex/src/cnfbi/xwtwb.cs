/*
 * Extends emtbh with two byte-array methods over a range set by offset and count, a positioning
 * call, and the parameterless gwaev.
 */
namespace cnfbi;

internal interface xwtwb :
    emtbh
{
    public int immzy(byte[] buffer, int offset, int count);

    public void lwrjq(byte[] buffer, int offset, int count);

    /// <summary>
    /// Takes an xbjlp origin with a long offset and returns a long.
    /// </summary>
    public long sftho(
        xbjlp origin, long offset);

    public void gwaev();
}
