/*
 * Holds seven independent settings as plain fields behind properties: four public booleans, two
 * public vcagj values and one internal boolean; setters store values unchecked, and no property
 * affects another.
 */
namespace ivcvg
{
  class MessageOptions
  {
    /// <summary>
    /// Both mode flags start off and both feature flags start on.
    /// </summary>
    private bool strictMode = false;
    private bool firstFeatureEnabled = true;
    private bool secondFeatureEnabled = true;
    private bool relaxedMode = false;
    /// <summary>
    /// The two vcagj settings start at different members, xjjce and wtyps.
    /// </summary>
    private vcagj primaryMode = vcagj.xjjce;
    private vcagj secondaryMode = vcagj.wtyps;
    private bool internalFlag = false;

    /// <summary>
    /// Because the constructor is internal, code outside this assembly cannot create instances and
    /// can only change ones it is given.
    /// </summary>
    internal MessageOptions()
    {
    }

    public bool StrictMode
    {
      get
      {
        return strictMode;
      }
      set
      {
        strictMode = value;
      }
    }

    public bool FirstFeatureEnabled
    {
      get
      {
        return firstFeatureEnabled;
      }
      set
      {
        firstFeatureEnabled = value;
      }
    }

    public bool SecondFeatureEnabled
    {
      get
      {
        return secondFeatureEnabled;
      }
      set
      {
        secondFeatureEnabled = value;
      }
    }

    public bool RelaxedMode
    {
      get
      {
        return relaxedMode;
      }
      set
      {
        relaxedMode = value;
      }
    }

    public vcagj PrimaryMode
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

    public vcagj SecondaryMode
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
    /// Only this assembly can read or set this flag, which starts false.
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
  }
}
