/*
 * Returns a new record of constant product values for Telnet on each call.
 */
namespace hljlg
{
	static class ProductInfo
	{
		public static rmifv GetProductInfo()
		{
			return new rmifv(
				(qqcvm)8192,
				"Telnet",
				7733,
				"R5.1",
				".NET Standard 2.1",
				(etwox)2);
		}
	}


}
