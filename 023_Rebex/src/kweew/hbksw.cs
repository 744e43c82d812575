/*
 * Abstract zilcm base; subclasses implement Create to return a pwutj.
 */
using kweew;

namespace kweew
{
	internal abstract class hbksw : zilcm
	{
		public abstract pwutj Create();

		public hbksw(oomjj owner, tavkz context) : base(owner, context)
		{
		}
	}
}
