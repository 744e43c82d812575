/*
 * The same zeroed two-pointer block as SecurityHandle, under a type distinct from ContextHandle.
 */
namespace ysbfw
{
	internal class CredentialHandle : SecurityHandle
	{
		public CredentialHandle()
		{
		}
	}
}
