/*
 * Off is zero and so the default; On is 1.
 */
namespace ojdnq;
public enum SwitchState
{
	Off = 0,
	On = 1,
}
