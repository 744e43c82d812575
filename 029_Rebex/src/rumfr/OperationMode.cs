/*
 * Three modes: None, which is the default zero value, Primary or Secondary.
 */
namespace rumfr;

public enum OperationMode
{
    None,
    Primary,
    Secondary
}
