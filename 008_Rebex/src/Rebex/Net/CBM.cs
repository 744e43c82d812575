/*
 * Wraps a byte array and returns that same array through M.
 */
using Rebex.Net;


namespace Rebex.Net
{
    internal class CBM 
    {
   private byte[] data;

   public CBM(byte[] data)
    {
      this.data = data;
    }
  public byte[] M { get { return data; } }
    }
}
