/*
 * Holds five boolean flags and two blxdx settings, whose defaults are set on construction.
 */
namespace ojexk {
internal class atagf
{
	public bool ycaln { get; set; }
	public bool jhctq { get; set; }
	public bool pzcce { get; set; }
	public bool frwdf { get; set; }
	public blxdx gouye { get; set; }
	public blxdx pissm { get; set; }
	internal bool uapyd { get; set; }
	/// <summary>
	/// Flags not set here, ycaln, frwdf and uapyd, stay false by default.
	/// </summary>
	internal atagf()
	{	jhctq=true;
		pzcce=true;
		gouye=blxdx.moaek;
		pissm=blxdx.yczqa;
	}

}
}
