// Stand-in for the Unity engine's UnityScript runtime: the scripts only name UnityScript.Lang in
// their using lines and use nothing in it, so the namespace is declared empty. It is compiled with
// the scripts, because an empty namespace does not reach them through a referenced assembly.
namespace UnityScript.Lang
{
}
