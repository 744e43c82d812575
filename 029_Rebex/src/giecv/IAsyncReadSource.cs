/*
 * Named source whose asynchronous read call yields an int result.
 */
using Rebex.IO;

namespace giecv
{
internal interface IAsyncReadSource
{
   ywayb<int> ReadAsync();
 
   string Name
   {
      get;
   }
}
}
