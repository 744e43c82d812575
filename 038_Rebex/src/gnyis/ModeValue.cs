/*
 * An enumeration with gaps: values 3 and 5 have no member.
 */
namespace gnyis;
internal enum ModeValue:int
{
    Value0=0,
    Value1=1,
    Value2=2,
    Value4=4,
    Value6=6,
    Value7=7,
}
