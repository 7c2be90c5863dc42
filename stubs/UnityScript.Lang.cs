// Stand-in for UnityScript's Array, which the Unity engine shipped: a list that grows with Add.
namespace UnityScript.Lang
{
    public class Array : System.Collections.ArrayList {}
}
