/*
 * Two output formats that take the implicit values 0 and 1.
 */
namespace bovsh
{
	public enum OutputFormat
	{
		Format0,
		Format1
	}
}
