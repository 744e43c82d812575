/*
 * Abstract hrfxz subtype; subclasses must implement CreateInstance to return a qkxgy.
 */
namespace ivcvg
{
	
internal abstract class ConfigurableBase : hrfxz
{
	public abstract qkxgy CreateInstance();
	/// <summary>
	/// Passes both arguments unchanged to the hrfxz constructor.
	/// </summary>
	public ConfigurableBase(kodzn context, bbfcd options) : base(context, options) { }
}
}
