/*
 * Declares an internal contract of six int properties, a generic xvrfa chosen by an emjcf value,
 * an Encoding getter and calls that take a format string with params arguments.
 */
using System.Text;

namespace lwble {
	internal interface buuov {
		T xvrfa<T>(emjcf command, T parentCommand);

		int yzhum { get; }

		int zwpoi { get; }
		
		int xbwzb { get; }

		int xzjmz { get; }

		int hbdkr { get; }

		int pbdbo { get; }

		bool gsncm { get; }
		
		qdrxw pgzly { get; }
		
		turyq vmlpj();

		string fjmrm();
		
		object dpwnu { get; }

		string nmiee { get; }

		/// <summary>
		/// Returns a bool and also hands back an int code and a kvacg through out parameters.
		/// </summary>
		bool ojbex(jbfvz parentCommand, zxhrj session, string path, jzzle user, out int errorCode, out kvacg error);

		System.Text.Encoding rpubg();
		
		void znvyq(lwuvk backm, System.Exception ex);

		void okbeu(qdrxw backm, string format, params object[] backk);
	}
}
