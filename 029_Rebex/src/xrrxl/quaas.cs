/*
 * Int-backed enum of two values, zero and one; zero is the default.
 */
namespace xrrxl {

    internal enum quaas {

        wimho = 0,

        xhatw = 1,
    }
}
