/*
 * Severity levels numbered 1 to 3, from Info to Error.
 */
namespace Rebex.IO.Compression
{
        internal enum MessageKind
        {
                Info = 1,
                Warning,
                Error
        }
}
