/*
 * Bundles three objects and three flags into one value; the properties have private setters and
 * are assigned only in the constructor.
 */
namespace kotiy;

class lvnmg
{
    /// <summary>
    /// Stores each argument as given, with no null or consistency checks.
    /// </summary>
    public lvnmg(kslyp first, ukwtp second, bdvjw third, bool firstFlag, bool secondFlag, bool thirdFlag)
    {
        tyoku = first;
        cxbge = second;
        fxrlb = third;
        gxlma = firstFlag;
        poqgx = secondFlag;
        khazs = thirdFlag;
    }

    public kslyp tyoku { get; private set; }
    public ukwtp cxbge { get; private set; }
    public bdvjw fxrlb { get; private set; }
    public bool gxlma { get; private set; }
    public bool poqgx { get; private set; }
    public bool khazs { get; private set; }
}
