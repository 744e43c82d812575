/*
 * Public direction with Inbound as zero, the default, and Outbound as one.
 */
namespace tzguv;

public enum TransferDirection
{
    Inbound = 0,
    Outbound = 1
}
