/*
 * Routes the inherited GetContent call to an abstract Content property that each concrete subclass
 * implements.
 */
using Rebex;

namespace MailInternals
{
	internal abstract class ContentPartBase : PartBase
	{
		public ContentPartBase(PartOwner p0, PartOptions p1) : base(p0, p1)
		{
		}

		public override PartContent GetContent()
		{
			return this.Content;
		}

		public abstract PartContent Content { get; }
	}
}
