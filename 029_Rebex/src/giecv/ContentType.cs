/*
 * TLS record content type codes, held as the byte written into each record header.
 */
namespace giecv
{
internal enum ContentType : byte
{
   ChangeCipherSpec = 20 ,

   Alert = 21 ,
   
   Handshake = 22 ,

   ApplicationData = 23 ,
}
}
