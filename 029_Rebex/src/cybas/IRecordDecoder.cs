/*
 * Two Decode overloads; the second adds an hslnm argument before the others.
 */
namespace cybas;

internal interface IRecordDecoder
{
    bpsoi<wzntw> Decode(opxuh<byte> p0, laapw p1, iafvd<jiebd> p2, ISequenceCounter p3);
    bpsoi<wzntw> Decode(opxuh<byte> p0, laapw p1, hslnm p2, iafvd<jiebd> p3, ISequenceCounter p4);
}
