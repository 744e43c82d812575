/*
 * Negative members are named as errors and positive ones as codes. Zero has no member, and Code12
 * is declared last even though its value falls between other codes.
 */
namespace gnyis;
internal enum StatusCode:int
{
    Error4=-4,
    Error3=-3,
    Error2=-2,
    Error1=-1,
    Code1=1,
    Code2=2,
    Code3=3,
    Code4=4,
    Code5=5,
    Code6=6,
    Code10=10,
    Code16=16,
    Code17=17,
    Code19=19,
    Code20=20,
    Code22=22,
    Code23=23,
    Code24=24,
    Code25=25,
    Code26=26,
    Code27=27,
    Code28=28,
    Code30=30,
    Code12=12,
}
