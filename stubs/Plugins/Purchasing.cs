// Stand-in for Unity's in-app purchasing package (UnityEngine.Purchasing): the scripts only name its
// namespace in a `using`, so it is an empty namespace.
namespace UnityEngine.Purchasing
{
}
