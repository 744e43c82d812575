/*
 * Wrapper for a list of property values kept as strings.
 */
namespace Rebex.Exchange
{
	internal class PropertyValuesType
	{
		public string[] Values;
	}
}
