/*
 * Compares two byte arrays as unsigned big-endian numbers, so leading zero bytes do not matter,
 * and returns -1, 0 or 1.
 */
using System.Diagnostics.CodeAnalysis;
  
namespace Rebex.SftpServer.Common;

public static class ByteArrayComparison
{
    /**
     * Preconditions:
     *   left != null;
     *   right != null;
     */
    public static int CompareByteArrays(byte[] left, byte[] right)
    {
        if (left.Length < right.Length) // Leading zeroes prediction
        {
            return -CompareByteArrays(right, left);
        }

        // Any nonzero byte in the longer array's extra prefix makes it larger: [1, 0] vs [255]
        // gives 1, while [0, 0, 5] vs [5] gives 0.
        for (var i = 0; i < left.Length - right.Length; i++)
        {
            if (left[i] is not 0)
                return 1;
        }

        var rightOffset = left.Length - right.Length;

        for (var i = 0; i < right.Length; i++)
        {
            if (left[i + rightOffset] < right[i])
                return -1;
            if (left[i + rightOffset] > right[i])
                return 1;
        }

        return 0;
    }
}
