/*
 * Adds nothing to SecurityHandle; the separate type keeps context and credential handles apart.
 */
namespace ysbfw
{
	internal class ContextHandle : SecurityHandle
	{
		public ContextHandle()
		{
		}
	}
}
