namespace Rebex.Net.Tls13
{
    internal static class TicketCreationFlagsExtensions
    {
        /// <summary>
        /// Returns <see langword="true"/> when the created ticket is to be stored in the container.
        /// </summary>
        public static bool ShouldAddToContainer(this TicketCreationFlags flags)
        {
            // The default flag value None means that the ticket is stored.
            return (flags & TicketCreationFlags.DontAddToContainer) == 0;
        }
    }
}
