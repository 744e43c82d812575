/*
 * Gives byte-sized packet kinds: None is 0, Request 1, Response 2, Invalid 255.
 */
namespace piiqy;

internal enum SshPacketKind : byte
{
    None,
    Request,
    Response,
    Invalid = 0xFF,
}
