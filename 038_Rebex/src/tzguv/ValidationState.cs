/*
 * Validation states where Unknown is zero, so an unset value reads as Unknown.
 */
namespace tzguv;

internal enum ValidationState
{
    Unknown = 0,
    Valid = 1,
    Invalid = 2
}
