/*
 * Abstract subclass of yaloy whose innhy override returns the bmffo value that each concrete
 * subclass supplies.
 */
namespace lowlf
{
    abstract class euprq : yaloy
    {
        public abstract midrp bmffo { get; }

        public euprq(dzkmn owner, ctoqe settings) 
          : base(owner, settings) { }

        public override midrp innhy()
        {
            return bmffo;
        }
    }
}
