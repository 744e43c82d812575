/*
 * Two int constants, 15 and 16, one apart.
 */
namespace tvxml
{
	internal static class kjxcl
	{
		internal const int gvjuo = 15;
		
		internal const int sdsva = 16;
	}
}
