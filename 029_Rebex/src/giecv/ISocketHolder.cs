/*
 * Holder of a Rebex socket that also offers a boolean check.
 */
namespace giecv
{
internal interface ISocketHolder
{
  	bool CheckSocket();

   Rebex.Net.ISocket Socket
   {
      get;
   }
}
}
