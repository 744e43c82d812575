namespace Rebex.SftpServer.Common;

public static class NTSecurity
{
	/// <summary>
	/// Compares as unsigned big-endian magnitudes of different lengths; leading zero bytes are
	/// ignored, e.g. {0,5} equals {5}.
	/// </summary>
	public static int CompareSigned(byte[] array1, byte[] array2)
	{
		if (array1.Length < array2.Length)
		{
			// Swapping and negating keeps array1 the longer one below.
			return -CompareSigned(array2, array1);
		}

		// Any nonzero byte in the longer array's extra leading part makes it larger.
		for (int i = 0; i < array1.Length - array2.Length; i++)
		{
			// porovnat presahujici cast array1, pokud je tam jakejkoli nenulovej byt, je to vetsi
			if (array1[i] != 0)
			{
				return 1;
			}
		}

		// porovnat min cast
		var diff = array1.Length - array2.Length;
		for (int i = 0; i < array2.Length; i++)
		{
			if (array1[i + diff] < array2[i])
			{
				return -1;
			}

			if (array1[i + diff] > array2[i])
			{
				return 1;
			}
		}

		return 0;
	}

}
