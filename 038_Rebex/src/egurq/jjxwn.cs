/*
 * Public enum numbered 1 to 5; zero, the default value, has no member.
 */
namespace egurq;

public enum jjxwn
{
	nzgzw = 1,
	ssczj,
	zwyki,
	ggowa,
	gitcp
}
