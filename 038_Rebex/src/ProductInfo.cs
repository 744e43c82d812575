/// <summary>
/// Returns a new product descriptor built from fixed values on each call.
/// </summary>
static class ProductInfo
{
	public static przdo.yanmq GetProduct()
	{
		// 7906 repeats the version string's third part.
		return new przdo.yanmq(przdo.uotis.fnhwq, "Rebex.Common", 7906, "5.0.7906.0", "2024-08-19", przdo.gmpnf.zgztt);
	}
}
