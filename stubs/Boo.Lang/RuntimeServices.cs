// Stand-in for the Boo runtime that Unity ships (Boo.Lang), which no registry serves: only the one
// member the scripts call. Not Boo's code.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Unboxes any boxed number to a float.</summary>
		public static float UnboxSingle(object value) { return System.Convert.ToSingle(value); }
	}
}
