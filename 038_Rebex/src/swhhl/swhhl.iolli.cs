/*
 * Abstract disposable base whose subclasses supply three byte-array operations and share two
 * length-error messages for ML-KEM keys and ciphertexts.
 */
using System;
namespace swhhl {
internal abstract class iolli : IDisposable {
	protected const string cihuj = @"ML-KEM encapsulation key is not the correct length.";
	protected const string ibsbo = @"ML-KEM ciphertext is not the correct length.";
	public abstract byte[] jwgdv();
	public abstract byte[] pmhxj(byte[] input);
	public abstract void vrcmo(out byte[] first,out byte[] second);
	public abstract void Dispose();
}}
