/*
 * Minimum and maximum size and count bounds, each paired with a Specified flag, plus a
 * description.
 */
namespace ioqcn
{
	internal class RangeConditionType : fufcv
	{
		public int MinimumSize;

		public bool MinimumSizeSpecified;

		public int MaximumSize;

		public bool MaximumSizeSpecified;

		public int MinimumCount;

		public bool MinimumCountSpecified;

		public int MaximumCount;

		public bool MaximumCountSpecified;

		public string Description;
	}
}
