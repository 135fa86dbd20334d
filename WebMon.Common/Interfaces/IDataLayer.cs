using System.Collections.Generic;
using WebMon.Common.Data;

namespace WebMon.Common.Interfaces
{
    /// <summary>
    /// Stores the requests; the service implements it.
    /// </summary>
    public interface IDataLayer
    {
        bool AddRequestMessages(IEnumerable<RequestMessage> messages);
    }
}
