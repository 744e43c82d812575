/*
 * Holds four integer constants and the message text "Authentication tag check failed.".
 */
namespace idwzl {
internal static class lmxil {
    public const int ntwfy = 8;

    public const int xmsxh = 16;

    public const int tfbcw = 12;

    public const int ltowh = 16;

    public const string dawtu = "Authentication tag check failed.";
}
}
