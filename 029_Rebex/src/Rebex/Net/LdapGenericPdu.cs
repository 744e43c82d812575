/*
 * Wraps a caller-supplied byte array and writes it to a ZZS writer, preceded by the byte 0x1e.
 */
namespace Rebex.Net
{
	internal class LdapGenericPdu : MZS
	{

		/// <summary>
		/// Stored as passed without copying, so caller changes before writing affect the output.
		/// </summary>
		private byte[] data;
		public LdapGenericPdu(byte[] data)
		{
			this.data = data;
		}

		public override void BR(ZZS writer)
		{
			MZS.BR(writer, (byte)0x1e);
			MZS.BR(writer, data, false);
		}
		protected byte[] GetData()
		{
			return this.data;
		}
	}
}
