namespace ekzwm
{
    internal static class ProductBuildInfo
    {
        public static svphm Create()
        {
            return new svphm(
                (qngyl)65536,
                "Time",
                9272,
                "R5.18",
                ".NET Compact Framework 3.5",
                (sndij)1);
        }
    }
}
