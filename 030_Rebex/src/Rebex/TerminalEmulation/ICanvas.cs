using System;
using System.Collections.Generic;
using System.Drawing;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// The surface the screen engine <see cref="Terminal"/> paints its cells on. Written from the
	/// engine's calls; a terminal without a window uses a <see cref="HeadlessCanvas"/>.
	/// </summary>
	internal interface ICanvas : IDisposable
	{
		/// <summary>Gets whether the canvas paints nothing (the engine then skips all painting).</summary>
		bool IsHeadless { get; }

		void Resize(int width, int height);

		void BeginUpdate();

		void EndUpdate();

		void EndDraw();

		TerminalBrush CreateBrush(Color color);

		FontMetrics GetFontMetrics(TerminalFont font);

		void FillRectangle(TerminalBrush brush, int x, int y, int width, int height);

		void DrawCharacter(int codePoint, int x, int y, FontMetrics metrics, TextStyle style, TerminalBrush foreground, TerminalBrush background);

		/// <summary>Moves an area (pixels) and returns the areas that could not be moved and must be painted again.</summary>
		IEnumerable<Rectangle> ScrollArea(int x, int y, int width, int height, int toX, int toY);
	}

	/// <summary>A solid colour a canvas paints with.</summary>
	internal class TerminalBrush : IDisposable
	{
		private readonly Color color;

		public TerminalBrush(Color color)
		{
			this.color = color;
		}

		public Color Color
		{
			get { return color; }
		}

		public virtual void Dispose()
		{
		}
	}

	/// <summary>The size of a cell in a font, in pixels.</summary>
	internal class FontMetrics
	{
		public FontMetrics(int cellWidth, int cellHeight)
		{
			CellWidth = cellWidth;
			CellHeight = cellHeight;
		}

		public int CellWidth { get; private set; }

		public int CellHeight { get; private set; }
	}

	/// <summary>The canvas of a terminal without a window (<see cref="VirtualTerminal"/>): it paints nothing.</summary>
	internal sealed class HeadlessCanvas : ICanvas
	{
		public bool IsHeadless
		{
			get { return true; }
		}

		public void Resize(int width, int height)
		{
		}

		public void BeginUpdate()
		{
		}

		public void EndUpdate()
		{
		}

		public void EndDraw()
		{
		}

		public TerminalBrush CreateBrush(Color color)
		{
			return new TerminalBrush(color);
		}

		public FontMetrics GetFontMetrics(TerminalFont font)
		{
			return new FontMetrics(font.CharWidth, font.CharHeight);
		}

		public void FillRectangle(TerminalBrush brush, int x, int y, int width, int height)
		{
		}

		public void DrawCharacter(int codePoint, int x, int y, FontMetrics metrics, TextStyle style, TerminalBrush foreground, TerminalBrush background)
		{
		}

		public IEnumerable<Rectangle> ScrollArea(int x, int y, int width, int height, int toX, int toY)
		{
			return new Rectangle[0];
		}

		public void Dispose()
		{
		}
	}
}
