// Stand-in for the Unity engine, which is not available here: three scripts import
// UnityEngine.UI but use none of its types, so the namespace only has to exist.
namespace UnityEngine.UI
{
	internal static class NamespaceHolder
	{
	}
}
