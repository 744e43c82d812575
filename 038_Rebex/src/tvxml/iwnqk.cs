/*
 * Mutable struct of four int fields.
 */
namespace tvxml
{
	internal struct iwnqk
	{
		public int vkqwt;
		public int gbanq;
		public int ukexv;
		public int wwugp;
	}
}
