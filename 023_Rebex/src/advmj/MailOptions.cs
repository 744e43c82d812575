/*
 * Holds a mutable set of mail options: four public boolean switches, two skaey values and one
 * internal-only boolean. Each is exposed as a plain get/set property with no validation or side
 * effects. The internal constructor sets the defaults, so instances can only be created from
 * inside the assembly.
 */
namespace advmj;

internal class MailOptions
{
    bool firstFlag;
    bool secondFlag;
    bool thirdFlag;
    bool fourthFlag;
    skaey primaryMode;
    skaey secondaryMode;
    bool internalFlag;
    public bool FirstFlag
    {
        get
        {
            return firstFlag;
        }
        set
        {
            firstFlag = value;
        }
    }
    public bool SecondFlag
    {
        get
        {
            return secondFlag;
        }
        set
        {
            secondFlag = value;
        }
    }
    public bool ThirdFlag
    {
        get
        {
            return thirdFlag;
        }
        set
        {
            thirdFlag = value;
        }
    }
    public bool FourthFlag
    {
        get
        {
            return fourthFlag;
        }
        set
        {
            fourthFlag = value;
        }
    }
    public skaey PrimaryMode
    {
        get
        {
            return primaryMode;
        }
        set
        {
            primaryMode = value;
        }
    }
    public skaey SecondaryMode
    {
        get
        {
            return secondaryMode;
        }
        set
        {
            secondaryMode = value;
        }
    }
    /// <summary>
    /// Unlike the other properties, this one is internal, so code outside the assembly can neither
    /// read nor change it.
    /// </summary>
    internal bool InternalFlag
    {
        get
        {
            return internalFlag;
        }
        set
        {
            internalFlag = value;
        }
    }
    /// <summary>
    /// SecondFlag and ThirdFlag start true, while FirstFlag, FourthFlag and InternalFlag keep the
    /// bool default of false. PrimaryMode starts at kkvwb and SecondaryMode at gfmxi.
    /// </summary>
    internal MailOptions()
    {
        SecondFlag = true;
        ThirdFlag = true;
        PrimaryMode = skaey.kkvwb;
        SecondaryMode = skaey.gfmxi;
    }
}
