/*
 * Three ordered stages, Stage0 through Stage2, backed by the int values 0 to 2.
 */
namespace Common {
  internal enum ConnectionStep /* : int */ {
    Stage0,
    Stage1,
    Stage2
  }

}
