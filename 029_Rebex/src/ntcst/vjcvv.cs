/*
 * A ruktl over a fixed isytl; uqtoi ignores its name argument and returns zdyha.prjlw().
 */
namespace ntcst
{
	internal class vjcvv : ruktl
	{
		private readonly isytl zdyha;

		public vjcvv(isytl options)
		{
			zdyha = options;
		}

		public isytl ennnh => zdyha;

		protected override isytl vttrs()
		{
			return zdyha;
		}

		public override string[] uqtoi(string name)
		{
			return zdyha.prjlw();
		}
	}
}
