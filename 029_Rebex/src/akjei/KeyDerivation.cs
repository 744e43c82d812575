/*
 * Base for key derivers: subclasses supply Derive and Release, and CreateGenerator wraps the
 * deriver in a SessionKeyGenerator.
 */
namespace akjei;
internal abstract class KeyDerivation {
  public abstract byte[] Derive(byte[] key, byte[] value);
  public abstract void Release();
  public SessionKeyGenerator CreateGenerator(byte[] H, byte[] session_id) {
    return new SessionKeyGenerator(this, H, session_id);
  }
}
