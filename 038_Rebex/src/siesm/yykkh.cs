/*
 * Names three integer values, 0, 2 and 3; 1 has no name.
 */
namespace siesm {
    internal enum yykkh {
        mddbj = 0,
        yktff = 2,
        qihdq = 3,
    }
}
