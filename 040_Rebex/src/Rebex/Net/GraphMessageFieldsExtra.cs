/*
 * Extends GraphMessageFields with three single-bit values at bits 28, 29 and 30, so that Id equals
 * 1 << 30 = 1073741824.
 */
namespace Rebex.Net
{
	internal static class GraphMessageFieldsExtra
	{
		public const GraphMessageFields Move = (GraphMessageFields)(1 << 28);
		public const GraphMessageFields PermanentDelete = (GraphMessageFields)(1 << 29);
		public const GraphMessageFields Id = (GraphMessageFields)(1 << 30);
	}
}
