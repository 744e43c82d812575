/*
 * Validates and holds Argon2 settings. The constructor checks the variant, lane count, iteration
 * count and memory cost, then packs the numeric values into an inner vhzgx object, which the lane,
 * iteration and memory properties read back. Equality and hashing combine that inner object with
 * the stored variant, and ToString formats all four values.
 */
using System;
using System.Security.Cryptography;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Resources;
using System.Runtime;

namespace tvxml
{
	#region using directives

	using Rebex;

	#endregion
	public class Argon2Parameters: IEquatable<Argon2Parameters>
	{

		const string InvalidLanesMessage = "Argument 'numberOfLanes' must have a value between 1 and 16777215. Current value: {0} lanes.";
		const string InvalidIterationsMessage = "Argument 'numberOfIterations' must have a value greater than 0. Current value: {0} iterations.";
		const string InvalidMemoryCostMessage = "Argument 'memoryCost' must have a value greater than 1 KB. Current value: {0} KB.";
		readonly vhzgx parameters;
		readonly Rebex.Security.Cryptography.Argon2Type argon2Type;

		public Argon2Parameters(Rebex.Security.Cryptography.Argon2Type argon2Type, int numberOfLanes, int numberOfIterations, int memoryCost)
		{
			if (!orrde.xtzla(argon2Type)) {

				mlzgp.cojdt("argon2Type", argon2Type, "Argument is out of range of valid values.");
			}
			// Lanes must lie in 1..16777215 inclusive. For example, 0 or 16777216 takes this
			// branch, while 4 does not.
			if (numberOfLanes < 1 || numberOfLanes > 16777215) {

				mlzgp.cojdt("numberOfLanes", numberOfLanes, InvalidLanesMessage);
			}
			if (numberOfIterations < 1) {

				mlzgp.cojdt("numberOfIterations", numberOfIterations, InvalidIterationsMessage);
			}
			// Memory cost, in KB, is checked only against a lower bound of 1.
			if (memoryCost < 1) {

				mlzgp.cojdt("memoryCost", memoryCost, InvalidMemoryCostMessage);
			}
			this.argon2Type = argon2Type;
			// The inner object takes memory, iterations, then lanes, which is not the
			// constructor's order. The variant goes through orrde.jsodw rather than being passed
			// as is.
			parameters = new vhzgx(orrde.jsodw(this.argon2Type), memoryCost, numberOfIterations, numberOfLanes);
		}

		public Rebex.Security.Cryptography.Argon2Type Argon2Type {

			get {
				return argon2Type;
			}
		}
		public int NumberOfLanes {

			get {
				return parameters.azfrj;
			}
		}
		public int NumberOfIterations {

			get {
				return parameters.aniup;
			}
		}
		public int MemoryCost {

			get {
				return parameters.gneoi;
			}
		}
		internal vhzgx InnerParameters {

			get {
				return parameters;
			}
		}
		public bool Equals(Argon2Parameters other)
		{
			if (other == null) {

				return false;
			}
			if ((Object)this == (Object)other) {

				return true;
			}
			// Instances are equal only when the inner objects match under object.Equals and the
			// variants match.
			return object.Equals(parameters, other.parameters) && argon2Type == other.argon2Type;
		}
		public override bool Equals(Object obj)
		{
			if (obj == null) {

				return false;
			}
			if ((Object)this == obj) {

				return true;
			}
			// The runtime types must match exactly, so a subclass instance never equals a base
			// instance through this overload.
			if (obj.GetType() != GetType()) {

				return false;
			}
			return Equals((Argon2Parameters)obj);
		}
		public override int GetHashCode()
		{
			// Multiplication binds before XOR. For example, an inner hash of 1 and a variant value
			// of 2 give 397 ^ 2 = 399.
			return (parameters != null ? parameters.GetHashCode() : 0) * 397 ^ (int)argon2Type;
		}
		public override string ToString()
		{
			return shyef.ezmsr("Argon2Type: {0}, NumberOfLanes: {1}, NumberOfIterations: {2}, MemoryCost: {3} KB", Argon2Type, NumberOfLanes, NumberOfIterations, MemoryCost);
		}
	}
}
