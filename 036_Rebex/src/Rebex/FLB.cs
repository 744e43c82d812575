/*
 * Static string helpers that check their arguments and then search, replace, parse hex byte
 * strings, or parse numbers and dates. The search, replace and hex methods throw
 * ArgumentNullException for a null source string. J and L instead report failure through their
 * bool result and reset the out value to 0 or DateTime.MinValue.
 */
using System;
using System.Text;

namespace Rebex
{
	/// <summary>
	/// Utilities for working with strings
	/// </summary>
	internal static class FLB
	{

		#region Strings

		public static int A(string A, params char[] B)
		{
			if (A == null)
			{
				throw new ArgumentNullException(global::A.IOB.B(11438), global::A.IOB.B(11445));
			}
			if (B == null)
			{
				throw new ArgumentNullException(global::A.IOB.B(11490), global::A.IOB.B(11501));
			}
			if (A.Length == 0)
			{
				return -1;
			}
			return A.LastIndexOfAny(B);
		}

		public static int B(string A, params char[] B)
		{
			if (A == null)
			{
				throw new ArgumentNullException(global::A.IOB.B(11438), global::A.IOB.B(11445));
			}
			return A.IndexOfAny(B);
		}

		public static bool C(string A, string B)
		{
			if (A == null)
			{
				throw new ArgumentNullException(global::A.IOB.B(11438), global::A.IOB.B(11445));
			}
			return A.IndexOf(B) >= 0;
		}

		/// <summary>
		/// Replaces each non-overlapping occurrence of B in A with C, scanning left to right; a
		/// null or empty C deletes the matches. For example, A = "aaa", B = "aa", C = "x" matches
		/// at index 0, resumes at index 2 and copies the last "a", giving "xa".
		/// </summary>
		public static string D(string A, string B, string C)
		{
			if (A == null)
			{
				throw new ArgumentNullException(global::A.IOB.B(11438), global::A.IOB.B(11445));
			}
			if (B == null)
			{
				throw new ArgumentNullException(global::A.IOB.B(11544), global::A.IOB.B(11501));
			}
			if (B.Length == 0)
			{
				throw new ArgumentException(global::A.IOB.B(11544), global::A.IOB.B(11561));
			}
			StringBuilder builder = new StringBuilder();
			for (int i = 0; i < A.Length; i++)
			{
				if (E(A, i, B))
				{
					if (!string.IsNullOrEmpty(C))
					{
						builder.Append(C);
					}
					// Skips the rest of the match; the loop's own increment moves one more, so
					// matches never overlap.
					i += B.Length - 1;
				}
				else
				{
					builder.Append(A[i]);
				}
			}
			return builder.ToString();
		}

		/// <summary>
		/// Ordinal, character-by-character test of whether C occurs in A at index B; returns false
		/// if C would run past the end of A.
		/// </summary>
		private static bool E(string A, int B, string C)
		{
			if ((B + C.Length) > A.Length)
			{
				return false;
			}
			for (int i = 0; i < C.Length; i++)
			{
				if (A[B + i] != C[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Parses hex pairs separated by one character each, such as "0A-FF-10": 8 characters give
		/// 8 / 3 + 1 = 3 bytes, read from offsets 0, 3 and 6. The separator character itself is
		/// never checked.
		/// </summary>
		public static byte[] H(string A)
		{
			if (A == null)
			{
				throw new ArgumentNullException(global::A.IOB.B(11606), global::A.IOB.B(11445));
			}
			if (A.Length == 0)
			{
				return new byte[0];
			}
			byte[] buffer = new byte[(A.Length / 3) + 1];
			int index = 0;
			int position = 0;
			while (index < buffer.Length)
			{
				buffer[index] = Convert.ToByte(A.Substring(position, 2), 0x10);
				index++;
				position += 3;
			}
			return buffer;
		}

		/// <summary>
		/// Parses unseparated hex pairs: "0AFF" gives 2 bytes; with an odd length the last
		/// character is ignored (5 / 2 = 2).
		/// </summary>
		public static byte[] I(string A)
		{
			if (A == null)
			{
				throw new ArgumentNullException(global::A.IOB.B(11606), global::A.IOB.B(11445));
			}
			if (A.Length == 0)
			{
				return new byte[0];
			}
			byte[] buffer = new byte[A.Length / 2];
			int index = 0;
			int position = 0;
			while (index < buffer.Length)
			{
				buffer[index] = Convert.ToByte(A.Substring(position, 2), 0x10);
				index++;
				position += 2;
			}
			return buffer;
		}

		#endregion

		#region Conversions

		public static bool J(string A, out int B)
		{
			B = 0;
			if (A == null)
			{
				return false;
			}
			int i;
			for (i = 0; i < A.Length; i++)
			{
				if ((A[i] != '-') && !char.IsDigit(A[i]))
				{
					break;
				}
			}
			try
			{
				// Success is decided only by int.Parse; a format or overflow error returns false
				// with B left at 0.
				B = int.Parse(A);
				return true;
			}
			catch (FormatException)
			{
			}
			catch (OverflowException)
			{
			}
			return false;
		}

		public static bool L(string A, out DateTime B)
		{
			if (A != null)
			{
				try
				{
					// DateTime.Parse uses the current culture; on null, format or overflow errors
					// B becomes DateTime.MinValue and false is returned.
					B = DateTime.Parse(A);
					return true;
				}
				catch (FormatException)
				{
				}
				catch (OverflowException)
				{
				}
			}
			B = DateTime.MinValue;
			return false;
		}
		
		#endregion
	}

}
