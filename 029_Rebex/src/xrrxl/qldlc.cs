/*
 * Int-backed enum of three values, zero through two; zero is the default.
 */
namespace xrrxl {

    internal enum qldlc {

        oitvu = 0,

        cgpbx = 1,

        hzcwp = 2,
    }
}
