/*
 * InvalidOperationException subtype that snwfy throws for overruns and invalid lengths.
 */
using System;
using System.Xml.Serialization;
using Rebex;
using Rebex.IO;

namespace przdo
{
	internal class yrszp : InvalidOperationException
	{
		public yrszp(string message)
			: base(message)
		{
		}
	}
}
