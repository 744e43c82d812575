/*
 * Extension helpers that wrap a channel: bzyqy wraps it in zuqai with a secret and calls qvrqn
 * only when the role is iutna, and eukdg wraps it in cqoka tied to a cleanup-suppression switch.
 */
using System;

namespace axqwa;

internal static class qkzmj
{
	public static ldqbu bzyqy(this ldqbu channel, cvgth<byte> secret, wotqy role)
	{
		if (channel == null)
		{
			throw new ArgumentNullException("channel");
		}
		zuqai wrapper = new zuqai(channel, secret);
		if (role == wotqy.iutna)
		{
			wrapper.qvrqn();
		}
		return wrapper;
	}

	public static ldqbu eukdg(this ldqbu channel, coxsv suppressCleanupSwitch)
	{
		if (channel == null)
		{
			throw new ArgumentNullException("channel");
		}
		return new cqoka(channel, suppressCleanupSwitch);
	}
}
