/*
 * Request data, derived from pyhvi, carrying one free text string.
 */
namespace ioqcn
{
	internal class TextRequestType : pyhvi
	{
		public string Text;
	}
}
