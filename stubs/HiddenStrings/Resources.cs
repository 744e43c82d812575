// Stand-in for the string table `Resources.Gentleware` that the code calls (Resources.Gentleware.GetString(key)) and that no file holds.
// It returns a placeholder made from the key alone ("s" + key), never the text.
public static class Resources
{
    public static class Gentleware
    {
        public static string GetString(string key) => "s" + key;
    }
}
