/*
 * Selects how JsonReader searches walk the tree and compare names, paths and strings.
 */
namespace Field.Components.JSON
{
    public enum SearchMode
    {
        AllNodes = 1,
        TopNodesOnly,
        IgnoreCase
    }
}
