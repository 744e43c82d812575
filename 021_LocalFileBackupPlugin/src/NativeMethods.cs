using System.Runtime.InteropServices;

namespace LocalFileBackupPlugin;

/// <summary>
/// The C library calls of the backup's staging step (Linux): hard links, and the mode bits of a file.
/// </summary>
internal static class NativeMethods
{
    [DllImport("libc", SetLastError = true)]
    public static extern int link(string oldpath, string newpath);

    [DllImport("libc", SetLastError = true)]
    public static extern int statx(int dirfd, string pathname, int flags, uint mask, out Statx statxbuf);

    /// <summary>The start of struct statx, up to its mode; the kernel writes 256 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 256)]
    internal struct Statx
    {
        public uint Mask;
        public uint BlockSize;
        public ulong Attributes;
        public uint Links;
        public uint Uid;
        public uint Gid;
        public ushort Mode;
    }
}
