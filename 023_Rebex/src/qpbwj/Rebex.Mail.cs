/*
 * Abstract item bases: DescribedItem requires a descriptor, and FixedDescriptorItem supplies it by
 * returning its abstract Descriptor property.
 */
namespace qpbwj
{
	internal abstract class FixedDescriptorItem : DescribedItem
	{
		public abstract dytda Descriptor
		{
			get;
		}

		public FixedDescriptorItem(ysnjj parent, wrshy source) : base(parent, source)
		{
		}

		/// <summary>
		/// Forwards to Descriptor, so subclasses need only override that property.
		/// </summary>
		public override dytda GetDescriptor()
		{
			return this.Descriptor;
		}
	}

	internal abstract class DescribedItem : hmyaj
	{
		public abstract dytda GetDescriptor();

		public DescribedItem(ysnjj parent, wrshy source)
		:base(parent, source)
		{
		}
	}
}
