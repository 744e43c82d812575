/*
 * File transfer block sizes: a default, or one kilobyte with the value 1024.
 */
namespace Rebex.TerminalEmulation;

public enum FileTransferBlockSize
{
    Default,
    OneKilobyte = 1024
}
