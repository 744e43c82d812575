/*
 * Numbers the diagnostic categories from 1 to 15 so that log output can be grouped by subsystem; 0
 * is not a member.
 */
namespace idwzl
{

	internal enum DiagnosticCategory
	{

		General	=	1,

		Socket	=	2,

		Tls	=	3,

		Ssh	=	4,

		Proxy	=	5,

		Dns	=	6,

		Authentication	=	7,

		Certificate	=	8,

		Compression	=	9,

		Cipher =	10,

		KeyExchange	=	11,

		Session	=	12,

		Channel	=	13,

		Agent	=	14,

		Kerberos	=	15,
	}
}
