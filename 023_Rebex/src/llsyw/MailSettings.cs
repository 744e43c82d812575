/*
 * Holds a mutable set of four public booleans, two chlji values and one internal boolean, each a
 * plain property over its own private field with no checks or side effects.
 */
namespace llsyw
{
  internal class MailSettings
  {
    /// <summary>
    /// Sets the starting values: Flag2 and Flag3 start true, and the two chlji properties start at
    /// chlji.wdusu and chlji.gpeiq. Flag1, Flag4 and InternalFlag keep the bool default of false.
    /// </summary>
    internal MailSettings()
    {
      this.Flag2 = true;
      this.Flag3 = true;
      this.PrimaryMode = chlji.wdusu;
      this.SecondaryMode = chlji.gpeiq;
    }

    public bool Flag1
    {
      get
      {
        return this.flag1;
      }
      set
      {
        this.flag1 = value;
      }
    }

    public bool Flag2
    {
      get
      {
        return this.flag2;
      }
      set
      {
        this.flag2 = value;
      }
    }

    public bool Flag3
    {
      get
      {
        return this.flag3;
      }
      set
      {
        this.flag3 = value;
      }
    }

    public bool Flag4
    {
      get
      {
        return this.flag4;
      }
      set
      {
        this.flag4 = value;
      }
    }

    public chlji PrimaryMode
    {
      get
      {
        return this.primaryMode;
      }
      set
      {
        this.primaryMode = value;
      }
    }

    public chlji SecondaryMode
    {
      get
      {
        return this.secondaryMode;
      }
      set
      {
        this.secondaryMode = value;
      }
    }

    /// <summary>
    /// Unlike the other properties, this one is visible only inside the assembly.
    /// </summary>
    internal bool InternalFlag
    {
      get
      {
        return this.internalFlag;
      }
      set
      {
        this.internalFlag = value;
      }
    }

    private bool flag1;

    private bool flag2;

    private bool flag3;

    private bool flag4;

    private chlji primaryMode;

    private chlji secondaryMode;

    private bool internalFlag;
  }
}
