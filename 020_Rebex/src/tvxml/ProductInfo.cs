/*
 * Returns the fixed descriptor, built only from literals, that the FileEncryption constructor
 * passes to przdo.vdyep.onwkl.
 */
using ndpfw = przdo.yanmq;

namespace tvxml
{
	/// <summary>
	/// Infrastructure. Supports the product infrastructure and is not intended to be used directly from your code.
	/// </summary>
	static class ProductInfo
	{
		public static ndpfw GetInfo()
		{
			return new ndpfw((przdo.uotis)512, "Security", 9672, "8.0.9672", ".NET 8", (przdo.gmpnf)0);
		}
	}
}
