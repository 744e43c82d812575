/*
 * odwmh reads an object by string name; xnlxa writes one under a name.
 */
namespace siesm {
    internal interface zvaus {
        object odwmh(string name);
        void xnlxa(string name, object value);
    }
}
