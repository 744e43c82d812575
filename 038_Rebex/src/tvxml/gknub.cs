/*
 * Plain struct holding a string and three byte arrays.
 */
namespace tvxml
{
	internal struct gknub
	{
		public string wislv;
		public byte[] ydafg;
		public byte[] lrhdp;
		public byte[] wfbmw;
	}
}
