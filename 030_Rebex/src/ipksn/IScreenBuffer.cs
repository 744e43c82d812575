/*
 * Declares the contract for a terminal screen. It exposes the cursor, text attributes, character
 * set, wrap and insert modes, palette, size, scroll region, margins and history length. It also
 * has operations that change them or act on screen areas.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using ipksn.wxexm;
using ipksn.zycyz.aquxp;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.TerminalEmulation;
namespace ipksn
{
	internal interface IScreenBuffer
	{
		jpmsr CurrentAttributes
		{
			get;
		}

		int CursorX
		{
			get;
			set;
		}

		int CursorY
		{
			get;
			set;
		}

		ConsoleUnderline Underline
		{
			get;
			set;
		}

		rkkmt TextStyle
		{
			get;
			set;
		}

		qhlvi CharacterSet
		{
			get;
			set;
		}

		bool AutoWrap
		{
			get;
			set;
		}

		bool InsertMode
		{
			get;
			set;
		}

		qewhv Palette
		{
			get;
			set;
		}

		/// <summary>
		/// Width and Height have no setters, so an implementation changes them only through
		/// SetSize.
		/// </summary>
		int Width
		{
			get;
		}

		int Height
		{
			get;
		}

		/// <summary>
		/// The scroll region and margins are read-only here and are set together through
		/// SetScrollRegion.
		/// </summary>
		int ScrollTop
		{
			get;
		}

		int ScrollBottom
		{
			get;
		}

		int MarginLeft
		{
			get;
		}

		int MarginRight
		{
			get;
		}

		int HistoryLength
		{
			get;
		}

		void MoveCursor(int x, int y);

		void SetSize(int width, int height);

		void Apply(gcbhu operation);

		void SetScrollRegion(int top, int bottom, int left, int right);

		/// <summary>
		/// The arguments give the source origin, then the size, then the target origin.
		/// </summary>
		void CopyArea(int sourceX, int sourceY, int width, int height, int targetX, int targetY);

		void Erase(jfero mode);

		/// <summary>
		/// The replace flag selects how the given attributes combine with the current ones.
		/// </summary>
		void SetAttributes(jpmsr attributes, bool replace);

		void RaiseActionRequest(ActionRequestEventArgs args);

		void Handle(jfrjx command);
	}
}
