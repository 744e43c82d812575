/*
 * Empty jcsgo subclass; gyeml, qlpeo, tevni and vspww derive from it in these files.
 */
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class ixoqg : jcsgo
	{
		public ixoqg()
		{
		}
	}
}
