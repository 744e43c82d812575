/*
 * A style marker carrying one foreground colour, which WriteText reads when it builds the output
 * style.
 */
using System;

namespace MarkMan
{
	internal sealed class ColorStyle : scucg
	{
		private readonly Spectre.Console.Color color;

		public ColorStyle(Spectre.Console.Color color)
		{
			this.color = color;
		}

		public Spectre.Console.Color Color => color;
	}
}
