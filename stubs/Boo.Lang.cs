// A stand-in of the one member of Boo's runtime that HealthDisplay, converted from UnityScript, calls:
// the string concatenation of UnityScript's "+".
namespace Boo.Lang.Runtime {

	public static class RuntimeServices {
		public static string op_Addition (string lhs, string rhs) { return lhs + rhs; }
	}
}
