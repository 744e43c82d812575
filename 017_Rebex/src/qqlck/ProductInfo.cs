/*
 * Builds a new xncuk each call from fixed Telnet product values.
 */
namespace qqlck {
	static class ProductInfo {
		public static xncuk Create() {
			return new xncuk((loond)8192,
"Telnet", 8865, "7.0.8865", ".NET Framework 4.0-4.8", (whxfm)1
				);
		}
	} // ProductInfo
} // qqlck
