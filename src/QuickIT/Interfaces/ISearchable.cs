namespace Daldevel.QuickIT.Interfaces
{
    /// <summary>
    /// A page the search box filters.
    /// </summary>
    public interface ISearchable
    {
        string SearchValue { get; set; }

        bool IncludeSubCategories { get; set; }
    }
}
