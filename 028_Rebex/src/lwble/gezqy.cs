/*
 * Declares a contract with one string property, one string-returning method and one method that
 * returns a qmvne.
 */
namespace lwble;

internal interface gezqy {
	string hcvqm { get; }

	string bsiqi();
	qmvne kkija();
}
