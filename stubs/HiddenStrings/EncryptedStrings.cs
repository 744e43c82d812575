// Stand-in for the string table `EncryptedStrings` that the code calls (EncryptedStrings.Get(n)) and that no file holds.
// It returns a placeholder made from the number alone ("s" + n), never the hidden text.
public static class EncryptedStrings
{
    public static string Get(int n) => "s" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
