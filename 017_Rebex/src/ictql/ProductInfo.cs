/*
 * Each call returns a new hhqxo built from fixed Telnet product values.
 */
namespace ictql {
	using Rebex;
	
	using ictql;
	
	static internal class ProductInfo {
		public static hhqxo Create() {
			return new hhqxo(owysb.Telnet, "Telnet", 9209, "7.0.9209", ".NET 6", qvjyh.Complete);
		}
	}
	
}
