/*
 * Subclasses the framework header collection so that ToString reports only the count, for example
 * "(3 headers)", not the header names and values.
 */
#pragma warning disable 1591 // missing XML comment

namespace Rebex.Net
{
	[global::alvodor.iojgk(Exclude = true)]
	internal class WebHeaderCollection : System.Net.WebHeaderCollection
	{
		public override string ToString()
		{
			return "(" + Count + " headers)";
		}
	}
}
