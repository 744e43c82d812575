/*
 * Declares an int property, a bool property, four calls and the EventHandler event tyazw;
 * rstwj.pdkrk returns one.
 */
using System;
using System.Net.Sockets;

namespace lwble
{
	internal interface kvacg {
		int oksmu { get; }

		bool wckhu { get; }

		void wayai();
		
		bool euklv(int value);
		
		void ouqhy();
		
		void cafpp();

		event EventHandler tyazw;
	}
}
