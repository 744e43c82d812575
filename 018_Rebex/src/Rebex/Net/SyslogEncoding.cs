/*
 * Decodes a byte range into text depending on whether the SyslogMessage.BOM sequence appears in
 * it. When the BOM is found, only the bytes after it are decoded, as UTF-8; otherwise the whole
 * range is read as ASCII. The private indexOf performs the byte-sequence search that this choice
 * depends on.
 */
using System;
using System.Text;

namespace Rebex.Net
{
	/// <summary>
	/// Helper for decoding Syslog message text.
	/// </summary>
	class SyslogEncoding
	{
		public SyslogEncoding()
		{

		}

		internal static string GetHostnameFromBadString(byte[] data, int start, int count)
		{
			int indexOfBom = indexOf(data, SyslogMessage.BOM, start, count);
			if (indexOfBom >= 0)
			{
				// Bytes before the BOM and the BOM itself are dropped; decoding runs to start +
				// count.
				int hostnameLength = indexOfBom + SyslogMessage.BOM.Length; //text starts right after the BOM
				return Encoding.UTF8.GetString(data, hostnameLength, (start + count) - hostnameLength);
			}
			else
			{
				return Encoding.ASCII.GetString(data, start, count);
			}
		}

		/// <summary>
		/// Return index of subArray in array (-1 if subArray is not part of array).
		/// </summary>
		private static int indexOf(byte[] array, byte[] subArray, int start, int count)
		{
			// The search jumps to each occurrence of the first BOM byte and then compares the
			// rest.
			int i = Array.IndexOf(array, subArray[0], start, count);
			if (i < 0)
			{
				return -1;
			}

			//subarray has length greather then 1 => search BOM letter by letter
			int endOfArray = start + count;
			while (i >= 0)
			{
				int j = i;
				int k = 0;
				// The loop stops at the first mismatch or at the end of the range; k reaching the
				// BOM length means a full match.
				while (++k < subArray.Length && ++j < endOfArray)
				{
					if (subArray[k] != array[j])
					{
						break;
					}
				}
				if (k == subArray.Length)
				{
					return i; //found
				}
				// When a partial match hits the range end, later candidates have even less room,
				// so the search gives up.
				if (j == endOfArray)
				{
					return -1; //invalid message, BOM not found
				}
				i++;
				// Resumes one byte after the failed candidate, staying inside the range.
				i = Array.IndexOf(array, subArray[0], i, endOfArray - i);
			}
			return -1;
		}
	}
}
