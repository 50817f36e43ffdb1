// Stand-in for the code protector's runtime: the table of the program's hidden strings.
// It decodes nothing: each id gives a stable placeholder made from the id.

public static class StringTable
{
    public static string Lookup(int id)
    {
        return "S" + id.ToString("X8");
    }
}
