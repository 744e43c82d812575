/*
 * How an operation ended: completed (0), failed (1) or cancelled (2).
 */
namespace Rebex.IO.Compression
{
        internal enum NotificationReason
        {
                Completed,
                Failed,
                Cancelled
        }
}
