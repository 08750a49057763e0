// Stand-in for the UnityScript runtime library that the scripts converted from UnityScript use.
using System.Collections.Generic;

namespace UnityScript.Lang
{
    public class Array : List<object>
    {
    }
}
