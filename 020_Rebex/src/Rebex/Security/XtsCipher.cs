using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace Rebex.Security
{
	/// <summary>
	/// Encrypts and decrypts data units with AES, masking each block with an encrypted tweak
	/// and using ciphertext stealing for a partial last block
	/// </summary>
	internal sealed class XtsCipher : IDisposable
	{

		//************
		//* Constants
		//************

		private const int Polynomial = 135; // this is used in tweak multiplication
		/// <summary>
		/// Sixteen bytes is the AES block length; every data unit must be at least this long.
		/// </summary>
		internal const int BlockSize = 16; // block size
		/// <summary>
		/// Caps how many bytes are masked per pass, so longer units go through in several 4096-byte
		/// chunks.
		/// </summary>
		private const int MaxBufferSize = 4096; //max buffer size

		//**********************
		//* Privates properties
		//**********************

		// variables for caching to avoid frequent instatiating of classes
		private readonly SymmetricKeyAlgorithm dataAlgorithm; // Aes used in ECB mode for data blocks
		private readonly SymmetricKeyAlgorithm tweakAlgorithm;
		private readonly ICryptoTransform tweakEncryptor; // ECB encoder for the tweak

		/// <summary>
		/// Holds one tweak per block for the current chunk, so one instance must not be used from
		/// two threads.
		/// </summary>
		private readonly byte[] tweakBuffer; // buffer used in transform method for tweak keystream
		private ICryptoTransform encryptor;
		private ICryptoTransform decryptor;

		public XtsCipher(byte[] dataKey, byte[] tweakKey)
		{

			tweakBuffer = new byte[MaxBufferSize];
			dataAlgorithm = new SymmetricKeyAlgorithm( SymmetricKeyAlgorithmId.Aes );
			dataAlgorithm.Mode = CipherMode.ECB;
			dataAlgorithm.Padding = PaddingMode.None;
			dataAlgorithm.SetKey( dataKey );

			tweakAlgorithm = new SymmetricKeyAlgorithm( SymmetricKeyAlgorithmId.Aes );
			tweakAlgorithm.Mode = CipherMode.ECB;
			tweakAlgorithm.Padding = PaddingMode.None;
			tweakAlgorithm.SetKey( tweakKey );
			tweakEncryptor = tweakAlgorithm.CreateEncryptor();
		}

		/// <summary>
		/// Get instance of Aes Encoder
		/// </summary>
		private ICryptoTransform Encryptor
		{
			get
			{
				if ( encryptor == null )
				{
					encryptor = dataAlgorithm.CreateEncryptor();
				}
				return encryptor;
			}
		}

		/// <summary>
		/// Get instance of Aes Decoder
		/// </summary>
		private ICryptoTransform Decryptor
		{
			get
			{
				if ( decryptor == null )
				{
					decryptor = dataAlgorithm.CreateDecryptor();
				}
				return decryptor;

			}
		}

		// generic methods for working with keystream
		private static void Xor( byte[] mask, byte[] input, int inputOffset, int count, byte[] output, int outputOffset )
		{
			for ( int i = 0; i < count; i++ )
			{
				output[outputOffset + i] = (byte)( input[inputOffset + i] ^ mask[i] );
			}
		}

		// advances the tweak to the next block
		private static void MultiplyByAlpha( byte[] tweak )
		{
			// Doubles the tweak as a 128-bit little-endian number: each byte shifts left and takes
			// the top bit of the byte before it.
			int carry = 0;
			int nextCarry = 0;
			for ( int i = 0; i < BlockSize; i++ )
			{
				nextCarry = ( tweak[i] >> 7 ) & 1;

				tweak[i] = (byte)( ( ( tweak[i] << 1 ) + carry ) & 0xFF );
				carry = nextCarry;
			}
			// When the top bit drops out, 135 is xored into the lowest byte to reduce the product.
			if ( nextCarry != 0 )
			{
				tweak[0] = (byte)( tweak[0] ^ Polynomial );
			}
		}

		// fills the tweak buffer for as many whole blocks as fit into it
		private int FillTweakBuffer( byte[] tweak, int count )
		{
			int offset = 0;
			// Rounds down to whole blocks, so 4100 bytes gives 256 tweaks and 4096 bytes.
			count = Math.Min( count, MaxBufferSize );
			count = count / BlockSize;

			for ( int i = 0; i < count; i++ )
			{
				Array.Copy( tweak, 0, tweakBuffer, offset, BlockSize );
				// Advances the caller's tweak so the next chunk continues from the following
				// block.
				MultiplyByAlpha( tweak );
				offset += BlockSize;
			}
			return offset;
		}


		///
		/// <summary>
		/// Long to Byte[16] converter. Used to build the tweak from a data unit number
		/// </summary> 
		/// <param name="value">long</param>
		/// <returns> Byte[16] </returns>
		private static byte[] ToTweak( long value )
		{
			// Written lowest byte first in the first eight bytes; the upper eight stay zero, and
			// negative numbers map to their unsigned form.
			ulong remaining = (ulong)value;
			byte[] result = new byte[BlockSize];
			for ( int i = 0; i < result.Length; i++ )
			{
				result[i] = (byte)( remaining & 0xFF );
				remaining >>= 8;
			}
			return result;
		}

		///
		/// <summary>
		/// This method encrypts the data. The tweak is encrypted with the tweak key,
		/// each block is masked with the tweak before and after encryption with the data key
		/// and a partial last block is handled by ciphertext stealing
		/// </summary>
		/// <param name="tweak">Input array of bytes with length BlockSize used as tweak</param>
		/// <param name="input">input array of data to be crypted</param>
		/// <param name="inputOffset">start of transforming of input array=offset</param>
		/// <param name="count">len of transformin data</param>
		/// <param name="output">output data</param>
		/// <param name="outputOffset">offset in output data</param>
		///
		internal void Encrypt( byte[] tweak, byte[] input, int inputOffset, int count, byte[] output, int outputOffset )
		{
			if ( tweak.Length != BlockSize )
			{
				throw new InvalidOperationException();
			}
			// Ciphertext stealing needs at least one whole block to take bytes from.
			if ( count < BlockSize )
			{
				throw new InvalidOperationException();
			}


			// encrypt the tweak
			byte[] tweakBlock = new byte[BlockSize];
			tweakEncryptor.TransformBlock( tweak, 0, BlockSize, tweakBlock, 0 );
			ICryptoTransform outputCrypt = Encryptor; // exstract instance of aes transfom

			while ( count >= BlockSize )
			{
				// After this call tweakBlock already holds the tweak for the block after this
				// chunk, which the partial tail then uses.
				int dataToCrypt = FillTweakBuffer( tweakBlock, count );
				Xor( tweakBuffer, input, inputOffset, dataToCrypt, output, outputOffset );
				outputCrypt.TransformBlock( output, outputOffset, dataToCrypt, output, outputOffset );
				Xor( tweakBuffer, output, outputOffset, dataToCrypt, output, outputOffset );
				inputOffset += dataToCrypt;
				outputOffset += dataToCrypt;
				count -= dataToCrypt;
			}

			if ( count > 0 )
			{
				// Moves the head of the last full ciphertext block into the tail position; that
				// block is then rebuilt from the leftover plaintext plus its remaining ciphertext
				// bytes and encrypted in place.
				Array.Copy( output, outputOffset - BlockSize, output, outputOffset, count ); // prepend plaintext for tail stealing (byte swap)
				outputOffset -= BlockSize;
				Array.Copy( input, inputOffset, output, outputOffset, count );
				Xor( tweakBlock, output, outputOffset, BlockSize, output, outputOffset );
				outputCrypt.TransformBlock( output, outputOffset, BlockSize, output, outputOffset );
				Xor( tweakBlock, output, outputOffset, BlockSize, output, outputOffset );
			}
		}

		///
		/// <summary>
		/// Decrypting according to encrypting algorithm
		/// </summary>
		/// <param name="tweak">Input array of bytes with length BlockSize used as tweak</param>
		/// <param name="input">input array of data to be crypted</param>
		/// <param name="inputOffset">start of transforming of input array=offset</param>
		/// <param name="count">len of transformin data</param>
		/// <param name="output">output data</param>
		/// <param name="outputOffset">offset in output data</param>
		internal void Decrypt( byte[] tweak, byte[] input, int inputOffset, int count, byte[] output, int outputOffset )
		{
			if ( tweak.Length != BlockSize )
			{
				throw new InvalidOperationException();
			}
			if ( count < BlockSize )
			{
				throw new InvalidOperationException();
			}

			// encrypt the tweak
			byte[] tweakBlock = new byte[BlockSize];
			tweakEncryptor.TransformBlock( tweak, 0, BlockSize, tweakBlock, 0 );
			ICryptoTransform outputCrypt = Decryptor; // extract instance of inversed aes transfom
			bool hasTail = false;
			if ( ( count % BlockSize ) != 0 ) // we need to use the tail stealing algorithm - block is partialy encrypted
			{
				hasTail = true;
				// Holds back the last full block so it can be decrypted together with the partial
				// tail.
				count -= BlockSize;
			}
			while ( count >= BlockSize )
			{
				int dataToDeCryptNormal = FillTweakBuffer( tweakBlock, count );
				Xor( tweakBuffer, input, inputOffset, dataToDeCryptNormal, output, outputOffset );
				outputCrypt.TransformBlock( output, outputOffset, dataToDeCryptNormal, output, outputOffset );
				Xor( tweakBuffer, output, outputOffset, dataToDeCryptNormal, output, outputOffset );
				inputOffset += dataToDeCryptNormal;
				outputOffset += dataToDeCryptNormal;
				count -= dataToDeCryptNormal;
			}
			if ( hasTail ) // tail stealing  
			{
				count += BlockSize;
				// decrypt the last full block with the next tweak
				int dataToDeCryptUncomplete = FillTweakBuffer( tweakBlock, BlockSize );
				Xor( tweakBlock, input, inputOffset, BlockSize, output, outputOffset );
				outputCrypt.TransformBlock( output, outputOffset, BlockSize, output, outputOffset );
				Xor( tweakBlock, output, outputOffset, BlockSize, output, outputOffset );

				// The first bytes of the recovered block are the partial plaintext tail and go to
				// the end.
				Array.Copy( output, outputOffset, output, ( outputOffset + BlockSize ), ( count - BlockSize ) );
				Array.Copy( input, ( inputOffset + BlockSize ), output, outputOffset, ( count - BlockSize ) ); // restore input bytes out of padding
				// The rebuilt block uses the earlier tweak saved in tweakBuffer.
				Xor( tweakBuffer, output, outputOffset, BlockSize, output, outputOffset );
				outputCrypt.TransformBlock( output, outputOffset, BlockSize, output, outputOffset );
				Xor( tweakBuffer, output, outputOffset, BlockSize, output, outputOffset );
			}
		}

		public void Encrypt( long unitNumber, byte[] input, int inputOffset, int count, byte[] output, int outputOffset )
		{
			Encrypt( ToTweak( unitNumber ), input, inputOffset, count, output, outputOffset );
		}

		public void Decrypt( long unitNumber, byte[] input, int inputOffset, int count, byte[] output, int outputOffset )
		{
			Decrypt( ToTweak( unitNumber ), input, inputOffset, count, output, outputOffset );
		}

		/// <summary>
		/// Disposes the cached transforms before the algorithms that created them.
		/// </summary>
		public void Dispose()
		{
			if ( encryptor != null )
			{
				encryptor.Dispose();
			}
			if ( decryptor != null )
			{
				decryptor.Dispose();
			}
			if ( dataAlgorithm != null )
			{
				dataAlgorithm.Dispose();
			}
			if ( tweakEncryptor != null )
			{
				tweakEncryptor.Dispose();
			}
			if ( tweakAlgorithm != null )
			{
				tweakAlgorithm.Dispose();
			}
		}
	}
}
