/*
 * Defines an event code enumeration whose single member has the value five.
 */
namespace mhtpo {
    public enum EventCode : int {
        Code5 = 5
    }
}
