/*
 * Supplies two constant string keys through static get-only properties.
 */
namespace Utility
{
    public class SessionKeys
    {
        public static string SELECTED_PHE { get { return "selectedPhe";} }
        public static string SORTING_DIR { get { return "_sortingDir";} }
    }
}
