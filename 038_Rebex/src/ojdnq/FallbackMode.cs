/*
 * None is zero and the default; Primary is 1 and Secondary is 2.
 */
namespace ojdnq;
public enum FallbackMode
{
	None = 0,
	Primary,
	Secondary
}
