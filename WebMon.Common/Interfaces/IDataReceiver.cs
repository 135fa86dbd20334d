using System.Collections.Generic;
using WebMon.Common.Data;

namespace WebMon.Common.Interfaces
{
    /// <summary>
    /// Receives the captured requests.
    /// </summary>
    public interface IDataReceiver
    {
        bool AddRequestMessages(IEnumerable<RequestMessage> messages);
    }
}
