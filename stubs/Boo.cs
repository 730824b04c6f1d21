// Stand-in for the Boo runtime helpers (Boo.Lang.Runtime) that compiled UnityScript calls: not the
// real library, only the members that the scripts in src/ call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) => lhs + rhs;

		// Value equality, as for two strings.
		public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);
	}
}
