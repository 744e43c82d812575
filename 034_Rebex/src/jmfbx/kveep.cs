using System;
using System.Text;
using Rebex.Net;
using Rebex;
using Rebex.IO;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
namespace jmfbx{internal class kveep{public static string tvrna(HashingAlgorithm algorithm,int count,string passPhrase,string seed)
{var me=EncodingTools.Default.GetBytes(passPhrase);var salt=EncodingTools.Default.GetBytes(seed.ToLowerInvariant());var b2=new byte[salt.Length+me.Length];salt.CopyTo(b2,0);me.CopyTo(b2,salt.Length);salt=b2;for(int i=0;i<=count;i++){var b3=algorithm.ComputeHash(salt);salt=new byte[8];for(int k=0;k<8;k++)salt[k]=((byte)(b3[k]^b3[k+8]));}return BitConverter.ToString(salt).Replace("-","").ToLowerInvariant();}}}
