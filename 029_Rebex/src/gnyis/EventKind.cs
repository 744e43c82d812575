/*
 * Forty event kinds, Event0 through Event39, whose implicit values 0 to 39 match their suffixes,
 * so default(EventKind) is Event0.
 */
namespace gnyis;

enum EventKind
{
    Event0,
    Event1,
    Event2,
    Event3,
    Event4,
    Event5,
    Event6,
    Event7,
    Event8,
    Event9,
    Event10,
    Event11,
    Event12,
    Event13,
    Event14,
    Event15,
    Event16,
    Event17,
    Event18,
    Event19,
    Event20,
    Event21,
    Event22,
    Event23,
    Event24,
    Event25,
    Event26,
    Event27,
    Event28,
    Event29,
    Event30,
    Event31,
    Event32,
    Event33,
    Event34,
    Event35,
    Event36,
    Event37,
    Event38,
    Event39
}
