/*
 * One-byte PSK exchange modes: 0 uses the PSK alone, and 1 adds an (EC)DHE exchange.
 */
namespace pndmn {
    internal enum PskKeyExchangeMode : byte{PskKe=0,PskDheKe=1}
}
