/*
 * Declares one call that turns a jbfvz, a path and a jzzle into a kvacg.
 */
namespace lwble
{
	internal interface rstwj {
		kvacg pdkrk(jbfvz command, string path, jzzle user);
	}
}
