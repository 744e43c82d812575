/*
 * Integer codes 1 through 26, where each member's number is its value, so casting an int in that
 * range gives the matching member.
 */
namespace Common {
  internal enum ResponseCode /* : int */ {
    Code01 = 1,
    Code02 = 2,
    Code03 = 3,
    Code04 = 4,
    Code05 = 5,
    Code06 = 6,
    Code07 = 7,
    Code08 = 8,
    Code09 = 9,
    Code10 = 10,
    Code11 = 11,
    Code12 = 12,
    Code13 = 13,
    Code14 = 14,
    Code15 = 15,
    Code16 = 16,
    Code17 = 17,
    Code18 = 18,
    Code19 = 19,
    Code20 = 20,
    Code21 = 21,
    Code22 = 22,
    Code23 = 23,
    Code24 = 24,
    Code25 = 25,
    Code26 = 26,
  }

}
