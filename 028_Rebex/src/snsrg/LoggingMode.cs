/*
 * Defines a two-valued logging setting: Default (zero) or Extended.
 */
using eghbg;
using uaecw;
using uykvkz;

namespace snsrg {
    internal enum LoggingMode {
        Default = 0,
        Extended = 1
    }
}
