/*
 * Abstract base that fixes a message type at construction and leaves writing the body to each
 * subclass's whnjr.
 */
namespace ntcst
{
	using Rebex.Net;

	internal abstract class ehrzj
	{
		private readonly ajuko type;

		public abstract void whnjr(nbuvr writer);

		public ajuko zabtw
		{
			get
			{
				return this.type;
			}
		}

		protected ehrzj(ajuko type)
		{
			this.type = type;
		}
	}
}
