namespace tvxml
{
    /// <summary>
    /// Returns the object's serialised byte form.
    /// </summary>
    internal interface IEncodable
    {
        byte[] GetEncoded();
    }
}
