// A plain stand-in of the UnityScript runtime library, which can't be had here: every script
// imports the namespace and calls nothing in it.
namespace UnityScript.Lang
{
    public static class Extensions { }
}
