/*
 * Returns a new dswhq built from fixed Telnet product values on each call.
 */
namespace xuvnm
{
	static class ProductInfo
	{
		public static dswhq GetInfo ()
		{
return new dswhq (
	(rekqg) 8192
	, "Telnet"
	, 9797
	, "8.0.9797"
	, ".NET Core 3.1"
	, (eomdm) 1
	);


		}

	}

}
