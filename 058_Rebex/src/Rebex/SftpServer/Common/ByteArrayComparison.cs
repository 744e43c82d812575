using System.Diagnostics.CodeAnalysis;
  
namespace Rebex.SftpServer.Common;

public static class ByteArrayComparison
{
    /**
     * Preconditions:
     *   p0 != null;
     *   p1 != null;
     */
    public static int CompareByteArrays(byte[] p0, byte[] p1)
    {
        // Swapping puts the longer array first and negating keeps the sign right.
        if (p0.Length < p1.Length) // Leading zeroes prediction
        {
            return -CompareByteArrays(p1, p0);
        }

        // Any nonzero byte in the extra leading part makes the longer array larger.
        for (var i = 0; i < p0.Length - p1.Length; i++)
        {
            if (p0[i] is not 0)
                return 1;
        }

        // Aligns the shorter array with the low-order end of the longer one, e.g. lengths 5 and 3
        // give offset 2.
        var rightOffset = p0.Length - p1.Length;

        for (var i = 0; i < p1.Length; i++)
        {
            if (p0[i + rightOffset] < p1[i])
                return -1;
            if (p0[i + rightOffset] > p1[i])
                return 1;
        }

        return 0;
    }
}
