/*
 * Three ranked access levels: None is 0 implicitly, Partial is 2 and Full is 4.
 */
namespace pndmn {
    internal enum AccessLevel {
        None,Partial=2,Full=4
    }
}
