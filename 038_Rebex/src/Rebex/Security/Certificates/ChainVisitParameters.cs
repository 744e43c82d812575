/*
 * Three flags for CertificateEngine.VisitChain, two public and one internal; all start false, and
 * the base VisitChain throws without reading them.
 */
namespace Rebex.Security.Certificates
{
	public class ChainVisitParameters
	{
		private bool visitRoot;

		private bool visitIntermediates;

		private bool isNested;

		public bool VisitRoot
		{
			get
			{
				return this.visitRoot;
			}
			set
			{
				this.visitRoot = value;
			}
		}

		public bool VisitIntermediates
		{
			get
			{
				return this.visitIntermediates;
			}
			set
			{
				this.visitIntermediates = value;
			}
		}

		internal bool IsNested
		{
			get
			{
				return this.isNested;
			}
			set
			{
				this.isNested = value;
			}
		}
	}
}
