/*
 * Two-value matching mode; IgnoreCase, being zero, is the default value.
 */
namespace CmdParse
{
    public enum NameMatching { IgnoreCase, ExactCase }
}
