namespace rpolm
{
    /// <summary>
    /// Starts at 1 and skips 5, 12 and 13; default(SshDisconnectReason) is 0, which is not a named member.
    /// </summary>
    internal enum SshDisconnectReason
    {
        vmxoy = 1,
        ntlkd = 2,
        shkou = 3,
        acxgi = 4,
        qnioj = 6,
        giqec = 7,
        fpkrl = 8,
        frapr = 9,
        uznge = 10,
        axxzc = 11,
        sgbza = 14,
        xsijp = 15,
        kbqih = 16
    }
}
