namespace idwzl
{
	internal class wgfis
	{
		/// <summary>
		/// Empty byte array
		/// </summary>
		public static readonly byte[] uksjv = new byte[0];

		public static readonly string[] hcskk = new string[0];

		public const int lsgty = 8;
	}
}
