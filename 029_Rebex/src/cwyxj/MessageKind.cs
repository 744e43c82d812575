/*
 * Byte-sized message kind: Request is 1 and Response is 2; no member is 0.
 */
namespace cwyxj
{
    internal enum MessageKind : byte
  {
    Request = 1,
    Response = 2,
  }
}
