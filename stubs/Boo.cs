// Stand-in for the Boo runtime (Boo.Lang.Runtime) that UnityScript's compiled scripts call: concatenation only.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Une texto y valor; null cuenta como vacío
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
