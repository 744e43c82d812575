/*
 * Lets a mail object subclass report its kind through one abstract property instead of overriding
 * GetKind.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using Rebex.Common;


namespace Rebex.Mail.Internal
{
internal abstract class FixedKindObject : MailObjectBase
{
public abstract ObjectKind Kind { get; }
public FixedKindObject(ObjectContext context, ObjectOptions options)
: base(context, options)
{
}
public override ObjectKind GetKind()
{
return Kind;
}
}
}
