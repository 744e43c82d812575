/*
 * Abstract yupsg base: ldrkp returns whatever sajst each subclass supplies.
 */
#nullable enable


namespace velvirex
{
	internal abstract class ooqep : yupsg
	{
		public abstract dxpux sajst
		{
			get;
		}

		/// <summary>
		/// Context and options go unchanged to the yupsg constructor.
		/// </summary>
		public ooqep(dlrjx context, ortvc options) : base(context, options)
		{
		}

		public override dxpux ldrkp()
		{
			return this.sajst;
		}
	}
}
