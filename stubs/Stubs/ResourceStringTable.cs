// Stand-in for the program's hidden string table. The real table keeps its strings from a reader;
// this one decodes nothing and holds no text: each id gives a marker made from the id alone.
namespace touchcopy
{
    public static class ResourceStringTable
    {
        public static string GetString(int id)
        {
            return "[" + id + "]";
        }
    }
}
