/*
 * Int enum with consecutive values 0 to 3; mlorr is the default.
 */
namespace idwzl {
internal enum mkfjv {
    mlorr = 0,

    kekfz = 1,

    acvcw = 2,

    dwnic = 3,
}
}
