// Stand-in for Unity's UnityEngine.Android, kept only so that a `using UnityEngine.Android;` of src finds the namespace.
namespace UnityEngine.Android
{
	public struct Permission { }
}
