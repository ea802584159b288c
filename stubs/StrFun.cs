// Stand-in for the maker's shared library ToolsFun: atoi as in C.
using System.Text.RegularExpressions;

namespace ToolsFun
{
    public static class StrFun
    {
        public static int atoi(string str)
        {
            Match match = Regex.Match(str, @"^\s*[-+]?[0-9]+");
            return match.Success ? int.Parse(match.Value) : 0;
        }
    }
}
