/*
 * Supplies product metadata for the Telnet component, including its build number and target
 * framework.
 */
namespace Rebex.Net
{
	using System;
	using Rebex;

	static internal class Version
	{
		static public Product GetProduct()
		{
			return new Product(ProductFlags.Telnet, "Telnet", 9709, "8.0.9709", ".NET Framework 3.5 SP1", ProductEdition.Standard);
		}
	}
}
