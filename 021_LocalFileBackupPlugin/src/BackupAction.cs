/*
 * Kinds of backup operation reported by the provider's status events.
 */
namespace LocalFileBackupPlugin;
public enum BackupAction
{
    Archive,
    Restore,
    TransferRemote,
    TransferLocal
}
