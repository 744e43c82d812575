/*
 * Abstract base whose pyyth override returns whatever value each subclass supplies through lprcs.
 */
namespace oxiyh
{
  internal abstract class pktre : lgtdi
  {
    public abstract suers lprcs
    {
      get;
    }

    public pktre(lohis lkqki, lfcgk brxcf) : base(lkqki, brxcf)
    {
    }
    public override suers pyyth()
    {
      return lprcs;
    }
  }
}
