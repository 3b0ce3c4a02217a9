// Stand-in for the Boo runtime (Boo.Lang) and UnityScript.Lang, which can't be had here: the one member
// that the scripts call, and the namespace that two of them import.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Boo's string + object: the two joined as text.
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;
	}
}

namespace UnityScript.Lang { }
