using System;
using System.Text;
using Rebex.Net;
using Rebex;
using Rebex.IO;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
namespace jmfbx{internal class OtpKeyGenerator{public static string ComputeResponse(HashingAlgorithm algorithm,int count,string passPhrase,string seed)
{var passPhraseBytes=EncodingTools.Default.GetBytes(passPhrase);var salt=EncodingTools.Default.GetBytes(seed.ToLowerInvariant());var combined=new byte[salt.Length+passPhraseBytes.Length];salt.CopyTo(combined,0);passPhraseBytes.CopyTo(combined,salt.Length);salt=combined;for(int i=0;i<=count;i++){var hash=algorithm.ComputeHash(salt);salt=new byte[8];for(int k=0;k<8;k++)salt[k]=((byte)(hash[k]^hash[k+8]));}return BitConverter.ToString(salt).Replace("-","").ToLowerInvariant();}}}
