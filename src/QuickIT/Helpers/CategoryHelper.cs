namespace Daldevel.QuickIT.Helpers
{
    /// <summary>
    /// Rules of category paths: names joined by backslashes, such as "Work\Tools"; "" is the top.
    /// </summary>
    public static class CategoryHelper
    {
        public const char Separator = '\\';

        /// <summary>
        /// "Work" and "Tools" give "Work\Tools"; under the top, "" and "Work" give "Work".
        /// </summary>
        public static string Combine(string aParentCategory, string aCategory)
        {
            if (string.IsNullOrEmpty(aParentCategory))
                return aCategory;

            return aParentCategory + Separator + aCategory;
        }

        /// <summary>
        /// True when aCategory is aParentCategory or lies under it; everything lies under the top.
        /// "Work\Tools" is in "Work", "Workshop" is not.
        /// </summary>
        public static bool IsInCategory(string aCategory, string aParentCategory)
        {
            if (string.IsNullOrEmpty(aParentCategory))
                return true;

            if (aCategory == null)
                return false;

            return aCategory == aParentCategory || aCategory.StartsWith(aParentCategory + Separator);
        }
    }
}
