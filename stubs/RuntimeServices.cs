// Stand-in for Boo's runtime (Boo.Lang.Runtime), which converted UnityScript leans on: a bool
// compared with an object compares that object's truth; anything else compares by Equals.
namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		static bool Truth(object o) => o is UnityEngine.Object u ? u : o is bool b ? b : o != null;
		public static bool EqualityOperator(object lhs, object rhs) =>
			lhs is bool || rhs is bool ? Truth(lhs) == Truth(rhs) : Equals(lhs, rhs);
	}
}
