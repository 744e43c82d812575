/*
 * Direction of a data transfer; Send is 0, so it is the enum's default value.
 */
namespace giecv
{
internal enum TransferDirection
{
   Send = 0 ,
   Receive =  1 ,
}
}
