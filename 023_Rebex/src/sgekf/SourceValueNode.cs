/*
 * Abstract node that answers atgvk with the syppn value its subclass exposes through SourceValue.
 */
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using sypev;
using gdpzg;
using sgekf;



namespace sgekf
{
	internal abstract class SourceValueNode :
		sgekf.hdevq
	{

		public abstract syppn SourceValue
		{
			get;
		}


		public SourceValueNode(sgekf.hibvw owner, sgekf.qkkwz context) : base(owner, context)
		{
		}


		/// <summary>
		/// Subclasses only implement SourceValue; this override returns it unchanged.
		/// </summary>
		public override syppn atgvk()
		{
			return SourceValue;
		}

	}

}
