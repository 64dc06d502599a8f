/*
 * Contract for loading items asynchronously, with an optional forced refresh.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorvoTia.Core
{
    public interface IDataStore<T>
    {
        Task<IEnumerable<T>> GetItemsAsync(bool forceRefresh = false);
    }
}
