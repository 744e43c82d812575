using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	/// <summary>
	/// Six methods that each return a disposable kgtgy. Four start from an int and an lvfmi, two of
	/// them with an hvwhk as well. The other two take an existing kgtgy and a sabzy.
	/// </summary>
	internal interface plyks : IDisposable
	{
		kgtgy devmx(int p0, lvfmi p1);

		kgtgy behud(int p0, lvfmi p1);

		kgtgy kovso(int p0, hvwhk p1, lvfmi p2);

		kgtgy dpbft(int p0, hvwhk p1, lvfmi p2);

		kgtgy rhuvj(kgtgy p0, sabzy p1);

		kgtgy yptyq(kgtgy p0, sabzy p1, hvwhk p2);
	}
}
