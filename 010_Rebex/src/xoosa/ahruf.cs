/*
 * Subclass of limrs that returns ipskk from tpobl.erhbb after calling pgkhe, and hands node
 * handling in tzrnu to fdqkq.fxoxh.
 */
namespace xoosa
{
	internal class ahruf : limrs
	{
		private const string ProviderName = "HybridFsAliasPathProviderDecorator";

		// Methods
		public ahruf(jffoi vfsProvider, sudtl pathMapping) : base(vfsProvider, pathMapping)
		{
		}

		// Properties
		public override string ipskk
		{
			get
			{
				this.pgkhe();
				return this.tpobl.erhbb.idyqz;
			}
		}

		// Methods
		protected override cmmtk tzrnu(cmmtk node, vovns context)
		{
			// Passes this instance along with the node and context, so fxoxh receives this
			// provider.
			return fdqkq.fxoxh(node, context, this);
		}

		public override string ToString()
		{
			return ProviderName;
		}
	}
}
