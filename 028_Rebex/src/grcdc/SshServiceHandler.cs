/*
 * Abstract SSH service contract: named, lists its message types, and is attached to a session, fed
 * messages, then detached.
 */
namespace grcdc
{
 internal abstract class SshServiceHandler
 {
  public abstract string Name
  {
   get;
  }
  public abstract sxnpx[] GetMessageTypes();
  protected internal abstract void Attach(mkclj session);
  protected internal abstract void HandleMessage(pxzqr messageType, zrlhz
  reader, int length);
  protected internal abstract void Detach();
  protected SshServiceHandler()
  {}
 }
}
