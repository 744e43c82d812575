/*
 * Public enum of three implicit values, so kowhy is 0 and deivc is 2.
 */
namespace egurq;

public enum akdad
{
	kowhy,
	jutyf,
	deivc
}
