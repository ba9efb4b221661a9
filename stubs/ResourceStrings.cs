// Stand-in for the program's hidden string table. The strings stay hidden: each member returns
// the key it is asked for as decimal text, so Get(29060) returns "29060".
using System.Globalization;

internal static class ResourceStrings
{
    internal static string Get(int key)
    {
        return key.ToString(CultureInfo.InvariantCulture);
    }

    internal static string g6w9gMGyW(int key)
    {
        return Get(key);
    }
}
