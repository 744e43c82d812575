namespace Rebex.Net
{
    /// <summary>
    /// The event handler raised by <see cref="Pop3Client.CommandSent">Pop3Client.CommandSent</see> event.
    /// </summary>
    public delegate void Pop3CommandSentEventHandler(object sender, Pop3CommandSentEventArgs e);
}
