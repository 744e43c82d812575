namespace Rebex.Net
{
    /// <summary>
    /// The event handler raised by <see cref="Pop3Client.TransferProgress">Pop3Client.TransferProgress</see> event.
    /// </summary>
    public delegate void Pop3TransferProgressEventHandler(object sender, Pop3TransferProgressEventArgs e);
}
