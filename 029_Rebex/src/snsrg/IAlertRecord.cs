/*
 * Extends wprgr with an apdmf alert value and an int length.
 */
namespace snsrg
{
internal interface IAlertRecord : wprgr
{
apdmf Alert { get; }

int Length { get; }
}
}
