namespace tlczo;

internal static partial class ProductInfo
{
	/// <summary>
	/// Gets product information.
	/// </summary>
	/// <returns>Product info object.</returns>


	public static ypbsj GetInfo()
	{


		// The build number 9048 matches the third part of the version string "7.0.9048".
		return new ypbsj(
				zwthf.Telnet,
				"Telnet",
				9048,
				"7.0.9048",
				".NET 8.0",
				pbvrn.Net);


	}

}
