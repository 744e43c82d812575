/*
 * Bundles an output stream and AddCr flag with mutable LastByte, starting at -1, and Suspended
 * state.
 */
using System.IO;

namespace wWGvS
{
	internal class TransferOutputInfo
	{
		public readonly Stream Output;
		public readonly bool AddCr;
		public int LastByte;
		public bool Suspended;

		public TransferOutputInfo(Stream output, bool addCr)
		{
			Output = output;
			AddCr = addCr;
			LastByte = -1;
		}
	}
}
