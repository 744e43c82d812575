/*
 * Shared integer constants, plus the message used when an authentication tag does not match.
 */
namespace huxpi
{
    internal static class ivgak
    {
        public const int xaogb = 8;
        public const int wblou = 16;
        public const int hyewr = 12;
        public const int jabwd = 16;
        public const string kkzxc = "Authentication tag check failed.";
    }
}
