// Stand-in for the UnityScript runtime's Array (UnityScript.Lang): a plain list. Not UnityScript's code.
namespace UnityScript.Lang
{
	public class Array : System.Collections.Generic.List<object>
	{
	}
}
