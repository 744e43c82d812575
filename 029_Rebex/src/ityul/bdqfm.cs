/*
 * Describes an object with read-only number, name, options, mode and flag properties, a
 * parameterless call vmxek, a seven-argument configuring call, and two int queries.
 */
using System.Security.Cryptography;

namespace ityul { 
	internal interface bdqfm { 
		int ednwj { 
			get; 
		}

		string maqyz { 
			get; 
		}

		jkapw gxhxj { 
			get; 
		}

		eubww lvzpu { 
			get; 
		}

		bool wgshs { 
			get; 
		}

		void vmxek(); 

		void aboua(int number, string name, eubww mode, bool flag, jkapw options, int size, iabmj< uacdl > items); 

		int ntphh(); 

		int akjiu(); 
	}
}
