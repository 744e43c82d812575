/*
 * Byte pre-shared-key exchange modes: PSK only (0) or PSK with Diffie-Hellman (1).
 */
namespace tomjb;

internal enum PskKeyExchangeMode : byte
{
    PskKe = 0,
    PskDheKe = 1
}
