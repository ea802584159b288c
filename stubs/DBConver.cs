// Stand-in for the maker's shared library DBConver: a database's error text as one line for the user.
using System;

public static class DBConver
{
    public static string ToErrorMsg(string message)
    {
        return String.Join(" ", message.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)).Trim();
    }
}
