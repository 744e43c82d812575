/*
 * Alert levels: Warning 1 and Fatal 2, plus None 0 and Unknown 255.
 */
namespace snsrg
{
internal enum TlsAlertLevelCode : byte
{
None = 0,

Warning = 1,

Fatal = 2,

Unknown = 255
}
}
