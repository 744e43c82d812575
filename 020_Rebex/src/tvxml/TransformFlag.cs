/*
 * Declares a flag type whose only member is None, value zero.
 */
namespace tvxml
{
	public enum TransformFlag
	{
		None
	}
}
