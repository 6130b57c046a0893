using System.Collections.Generic;
using System.Threading.Tasks;
using RangeFinder.Models;

namespace RangeFinder
{
    /// <summary>
    /// Where the view models load weapons and their scopes from.
    /// </summary>
    public interface IDataStore
    {
        Task<IEnumerable<Category>> GetCategoriesAsync(bool forceRefresh = false);
        Task<IEnumerable<Range>> GetRangesAsync(string categoryID);
    }
}
