namespace lagni
{
	/// <summary>
	/// ifprc hands this to ShellCommandEventArgs; zztzh and uuniz take params arguments.
	/// </summary>
	internal interface ixuxg
	{
		void zztzh(string p0, params object[] p1);

		void uuniz(string p0, params object[] p1);

		void vzfwz(object p0);

		void brkhn(object p0);

		void pnmjh();
	}
}
