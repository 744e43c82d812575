/*
 * Returns a new vssdn built entirely from fixed constant arguments.
 */
namespace idwzl
{
internal static class hcxdh
{
	public static vssdn iurkn()
	{
		return new vssdn((fhzbe)1024, "Sftp", 9820, "8.0.9820", ".NET Compact Framework 3.9", (gklzx)1);
	}
}
}
