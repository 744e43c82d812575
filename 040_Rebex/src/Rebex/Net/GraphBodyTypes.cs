/*
 * Holds the lowercase body type names, text and html, as string constants.
 */
namespace Rebex.Net
{
	internal static class GraphBodyTypes
	{
		public const string Text = "text";
		public const string Html = "html";
	}
}
