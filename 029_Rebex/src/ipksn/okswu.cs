namespace ipksn
{
	/// <summary>
	/// Represents a factory object that can create cryptographic keys.
	/// </summary>
	internal interface okswu : lbwia, System.IDisposable
	{
		jndbj buhzg(jgity p0, innde p1);
		jndbj ehmjy(jgity p0, innde p1, obwaq p2);
		amlje<jndbj> cmjou(fouyj<byte> p0);
		amlje<jndbj> rpwiu(fouyj<byte> p0);
	}
}
