/*
 * Serializes one xxrnk message into an ookce of bytes.
 */
namespace snsrg
{
    internal interface IMessageSerializer
    {
        ookce<byte> Serialize(xxrnk message);
    }
}
