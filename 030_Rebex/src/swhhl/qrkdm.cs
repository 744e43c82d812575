/*
 * Abstract drawing surface. Subclasses must supply ktden, ywreo, mgitv, color creation through
 * pxrzz and font creation through imitr, while bpxtc defaults to false and the remaining hooks do
 * nothing. Dispose calls aihlw(true) and suppresses finalization, and the finalizer calls
 * aihlw(false), so an override can tell an explicit Dispose from finalization.
 */
using System;
using System.Drawing;
using Rebex;
using Rebex.TerminalEmulation;
using System.Security.Permissions;

namespace swhhl
{
	#region Not documented (internal)

	#region surface

	internal abstract class qrkdm : IDisposable
	{
		public abstract Rectangle[] ktden(int left, int top, int right, int bottom, int columns, int rows);

		public abstract void ywreo(DisplayColor color, int x, int y, int width, int height);

		public abstract void mgitv(int x, int y, int length, DisplayFont font, cdkbp style, DisplayColor foreground, DisplayColor background);

		public virtual bool bpxtc
		{
			get
			{
				return false;
			}
		}

		public virtual void qtbpw(int width, int height)
		{
		}

		public virtual void gbwrc()
		{
		}

		public virtual void pjwzo()
		{
		}

		public virtual void llmej()
		{
		}

		public abstract DisplayColor pxrzz(Color color);

		public abstract DisplayFont imitr(wnkgo font);

		#region IDisposable members.

		// Disposes all unmanaged resources of this object.
		public void Dispose()
		{
			this.aihlw(true);
			GC.SuppressFinalize(this);
		}

		// Destructor.
		~qrkdm()
		{
			this.aihlw(false);
		}

		/// <summary>
		/// Empty by default; subclasses override it to release what they hold.
		/// </summary>
		protected virtual void aihlw(bool flag)
		{ 
		}

		#endregion IDisposable members.

	}

	#endregion
	#endregion
}
