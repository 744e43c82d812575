/*
 * Int enum with consecutive values 0 to 2; ccvac is the value of an uninitialised bkywg.
 */
namespace idwzl {
internal enum bkywg : int
{
    ccvac = 0,
    xxkjg = 1,
    kizod = 2,
}
}
