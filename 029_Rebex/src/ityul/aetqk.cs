/*
 * Declares a name-keyed lookup contract. It returns string arrays, a hashing algorithm, component
 * objects, an optional integer, Diffie-Hellman parameters for a requested size through a Try-style
 * out parameter, and a read-only flag.
 */
namespace ityul { 
	internal interface aetqk { 
		string[] vdkgs(string name); 
		
		Rebex.Security.Cryptography.HashingAlgorithm edukr(string name); 

		bool rhzze(int size, out Rebex.Security.Cryptography.DiffieHellmanParameters parameters); 

		int[] huwtm(); 

		string[] mpqoy(); 

		lhsch jpebd(string name); 

		string[] rkrpz(string name); 

		loshs lohld(string name, bool flag); 

		string[] qztro(string name); 

		rnpxa xfmej(string name); 

		string[] gawxh(); 

		int? xneks(string name); 

		string[] gaxkz(); 

		bool kxtqx { 
			get; 
		}
    }
}
