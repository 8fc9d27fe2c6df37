// Stand-in for the Unity engine (UnityEngine): the code imports it but uses nothing of it.
namespace UnityEngine
{
}
