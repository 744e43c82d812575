/*
 * Settings base in which wwadf returns whatever timeout a subclass supplies through FixedTimeout.
 */
namespace byizj
{
	/// <exclude />
	internal abstract class FixedTimeoutSettings : xudmb
	{
		public abstract zkkek FixedTimeout
		{
			get;
		}

		public FixedTimeoutSettings(gybxn options, lzeur syncRoot) : base(options, syncRoot)
		{
		}

		public override zkkek wwadf()
		{
			return FixedTimeout;
		}
	}
}
