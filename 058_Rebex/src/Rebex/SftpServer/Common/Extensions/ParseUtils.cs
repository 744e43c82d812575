/*
 * Compares two byte arrays as unsigned big-endian numbers of possibly different lengths, returning
 * -1, 0 or 1.
 */
namespace Rebex.SftpServer.Common.Extensions
{
    public static class ParseUtils
    {
        public static int CompareTo(byte[] array, byte[] other)
        {
            // Swapping the arguments and negating the result lets the rest assume that array is
            // the longer one.
            if (array.Length < other.Length)
                return -CompareTo(other, array);

            // Extra leading bytes of the longer array must all be zero, or it is larger: {0,0,5}
            // against {5} gives 0, and {1,0} against {9} gives 1.
            for (var i = 0; i < array.Length - other.Length; i++)
                if (array[i] != 0)
                    return 1;
            var offset = array.Length - other.Length;
            for (var i = 0; i < other.Length; i++)
            {
                if (array[i + offset] < other[i])
                    return -1;
                if (array[i + offset] > other[i])
                    return 1;
            }

            return 0;
        }
    }
}
