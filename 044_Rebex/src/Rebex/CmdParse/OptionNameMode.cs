/*
 * Selects one of two option name matching modes: Lenient or Strict.
 */
namespace Rebex.CmdParse;
public enum OptionNameMode {
    Lenient, Strict
}
