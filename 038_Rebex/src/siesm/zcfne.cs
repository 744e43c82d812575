/*
 * Names three consecutive integer values: 0, 1 and 2.
 */
namespace siesm {
    internal enum zcfne {
        ohxao = 0,
        bfttn = 1,
        frowf = 2,
    }
}
