namespace gjgit
{
    internal partial class qcrfv : rcgbz
    {
    }
}
