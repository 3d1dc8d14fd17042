using System;

namespace App
{
    /// <summary>
    /// Provides data for the execution events of a command.
    /// </summary>
    public class CommandEventArgs : EventArgs
    {
        /// <summary>
        /// Returns the parameter being passed to the method
        /// </summary>
        public object Parameter{ get; set; }
    }
}
