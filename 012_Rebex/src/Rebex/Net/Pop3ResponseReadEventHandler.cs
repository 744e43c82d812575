namespace Rebex.Net
{
    /// <summary>
    /// The event handler raised by <see cref="Pop3Client.ResponseRead">Pop3Client.ResponseRead</see> event.
    /// </summary>
    public delegate void Pop3ResponseReadEventHandler(object sender, Pop3ResponseReadEventArgs e);
}
