namespace xaaom;

/// <summary>
/// Neither method takes a length. etjcl is the only size this contract exposes.
/// </summary>
internal interface cdgsj
{
    int etjcl { get; }

    void xbmcc(byte[] p0, int p1, byte[] p2, int p3);

    void fsxia(byte[] p0, int p1, byte[] p2, int p3);
}
