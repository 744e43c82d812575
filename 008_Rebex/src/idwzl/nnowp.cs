/*
 * Carries per-operation state: a caller object, a settable flag, an lgktn context and an id from
 * an atomic increment of a shared counter, so concurrent instances get distinct ids.
 */
namespace idwzl
{
internal class nnowp
{
	private lgktn context;
	private bool flag;
	private readonly object userState;
	private int id;
	private static int lastId;
	public int ebssf
	{
		get
		{
			return id;
		}
		set
		{
			id = value;
		}
	}
	public bool woisu
	{
		get
		{
			return flag;
		}
		set
		{
			flag = value;
		}
	}
	public object eywkf
	{
		get
		{
			return userState;
		}
	}
	public lgktn jtgzg
	{
		get
		{
			return context;
		}
		set
		{
			context = value;
		}
	}
	public nnowp(object state)
	{
		id = System.Threading.Interlocked.Increment(ref lastId);
		userState = state;
	}
}
}
