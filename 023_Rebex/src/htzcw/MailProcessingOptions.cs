/*
 * Holds mutable settings: four public bool flags, two fkbrq values and one internal flag, each
 * behind a plain get/set property with no validation. The internal constructor is where the
 * non-default starting values are applied.
 */
namespace htzcw;

internal class MailProcessingOptions
{
    private bool firstFlag;

    private bool secondFlag;

    private bool thirdFlag;

    private bool fourthFlag;

    private fkbrq primaryMode;

    private fkbrq secondaryMode;

    /// <summary>
    /// Starts false because the constructor never sets it, and only code inside this assembly can
    /// change it.
    /// </summary>
    private bool internalFlag;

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

    public fkbrq PrimaryMode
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

    public fkbrq SecondaryMode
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
    /// SecondFlag and ThirdFlag start true while FirstFlag and FourthFlag keep false; the two modes
    /// start at different fkbrq members.
    /// </summary>
    internal MailProcessingOptions()
    {
        SecondFlag = true;
        ThirdFlag = true;
        PrimaryMode = fkbrq.xvrxy;
        SecondaryMode = fkbrq.ykhbf;
    }
}
