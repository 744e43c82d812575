/*
 * Extent of a shutdown (none, partial or full), numbered 0 to 2.
 */
namespace giecv
{
internal enum ShutdownMode
{
   None = 0 ,
   Partial = 1 ,
   Full = 2 ,
}
}
