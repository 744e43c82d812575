/*
 * Classifies content as empty, bytes or text; the default zero value is Empty.
 */
namespace Rebex.IO.Compression
{
	internal enum DGJ
	{
		Empty = 0,
		Bytes = 1,
		Text = 2,
	}
} 
