using System.Collections.Generic;

namespace App
{
    /// <summary>
    /// An application that takes the command-line arguments of later launches.
    /// </summary>
    public interface IComponentHost
    {
        bool TryHandleArguments(IList<string> args);
    }
}
