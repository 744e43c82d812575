/*
 * Creates a new rcuot on each call, filled with constant values that include the name "Telnet" and
 * a version string.
 */
namespace xmsdr
{
    static class ctdpd
    {
        public static rcuot rlbwc() => new(
              (zbbjg)0x2000,
              "Telnet",
              9673,
              @"8.0.9673",
              ".NET 5",
              (pwkyg)1);
    }
}
