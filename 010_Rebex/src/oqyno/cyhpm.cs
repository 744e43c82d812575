/*
 * Decorator over smpsx that routes virtual path mapping through dqvnl.pzwdi with itself as
 * context, and names itself by a constant.
 */
namespace oqyno
{
	using Rebex.IO.FileSystem;

	internal class cyhpm : smpsx
	{
		private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

		public override string qkxfx
		{
			get
			{
				// Runs on every read, before zxekj is touched.
				uejze();
				return zxekj.jsobj.zrbuh;
			}
		}

		public cyhpm(lfqro fse, tferd properties)
				: base(fse, properties)
		{
		}

		protected override ohmic khwbm(ohmic virtualPath, llabx opType)
		{
			return dqvnl.pzwdi(virtualPath, opType, this);
		}
		public override string ToString()
		{
			return DecoratorName;
		}
	}
}
