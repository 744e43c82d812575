/*
 * Abstract node whose ehoew result is the value subclasses supply through FixedValue.
 */
namespace bgzyh
{
	internal abstract class FixedValueNode : ujqnt
	{
		public abstract mfnhu FixedValue { get; }

		public FixedValueNode(yvuji owner, jhnzn context) : base(owner, context)
		{
		}

		public override mfnhu ehoew()
		{
			return this.FixedValue;
		}
	}
}
