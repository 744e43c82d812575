namespace Rebex.Net
{
    /// <summary>
    /// Represents a method that handles <see cref="Pop3Client.StateChanged"/> events.
    /// </summary>
    public delegate void Pop3StateChangedEventHandler(object sender, Pop3StateChangedEventArgs e);
}
