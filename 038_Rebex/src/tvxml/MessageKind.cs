/*
 * Message kinds with gaps at 3 and 5; this is not a flags enum.
 */
namespace tvxml
{
    internal enum MessageKind
    {
        None = 0,
        Request = 1,
        Reply = 2,
        Notification = 4,
        Error = 6,
        Unknown = 7,
    }
}
