/*
 * A set of blocked address strings: Block adds one, Unblock removes one, IsBlocked checks
 * membership.
 */
namespace Rebex.SftpServer
{
    public interface IAddressBlockList
    {
        bool IsBlocked(string address);

        void Block(string address);

        void Unblock(string address);
    }
}
