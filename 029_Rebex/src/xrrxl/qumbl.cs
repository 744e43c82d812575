/*
 * Int-backed enum of four values, zero through three; zero is the default.
 */
namespace xrrxl {

    internal enum qumbl {

        wcsma = 0,

        xfuki = 1,

        wvwla = 2,

        svjon = 3,
    }
}
