/*
 * Int-backed enum of three values, zero through two; zero is the default.
 */
namespace xrrxl {

    internal enum qjriw {

        srkzp = 0,

        mgeah = 1,

        fsrax = 2,
    }
}
