/*
 * Wraps another phvhi and routes each call through the supplied invoker delegate, so the inner
 * operation runs inside whatever the invoker does around it. Operations that return nothing are
 * wrapped in lambdas returning null to fit the Func<object> shape, and results are cast back from
 * object.
 */
using System;

namespace grcdc;

internal class InvokingFileSystem : phvhi
{
	private readonly phvhi inner;

	private Func<Func<object>, object> invoker;

	public InvokingFileSystem(phvhi fileSystem, Func<Func<object>, object> invoke)
	{
		inner = fileSystem;
		invoker = invoke;
	}

	iozbx phvhi.iwlju(string path, string pattern)
	{
		// The listing result is not returned directly: it is wrapped in pgjsr together with the
		// same invoker.
		return new pgjsr((iozbx)invoker(() => inner.iwlju(path, pattern)), invoker);
	}

	bdyit phvhi.jtqfd(string path, xjbtw mode, chmbc access)
	{
		return (bdyit)invoker(() => inner.jtqfd(path, mode, access));
	}

	void phvhi.weyld(string path)
	{
		invoker(() =>
		{
			inner.weyld(path);
			return null;
		});
	}

	void phvhi.qqtqn(string path)
	{
		invoker(() =>
		{
			inner.qqtqn(path);
			return null;
		});
	}

	void phvhi.jbdkr(string path)
	{
		invoker(() =>
		{
			inner.jbdkr(path);
			return null;
		});
	}

	btvtd phvhi.oenvy(string path)
	{
		return (btvtd)invoker(() => inner.oenvy(path));
	}

	void phvhi.bfztg(string path, btvtd attributes)
	{
		invoker(() =>
		{
			inner.bfztg(path, attributes);
			return null;
		});
	}

	void phvhi.zssrt(string sourcePath, string targetPath)
	{
		invoker(() =>
		{
			inner.zssrt(sourcePath, targetPath);
			return null;
		});
	}

	void phvhi.salxh(string sourcePath, string targetPath)
	{
		invoker(() =>
		{
			inner.salxh(sourcePath, targetPath);
			return null;
		});
	}

	/// <summary>
	/// Unlike the other members, knpxa calls the inner object directly, without the invoker.
	/// </summary>
	emfit phvhi.knpxa()
	{
		return inner.knpxa();
	}
}
