using System;

namespace RouterTool
{
    /// <summary>
    /// Raised when the router gives no reply; connect code answers it by re-entering AT mode.
    /// </summary>
    internal class NOANSWERException : Exception // Router doesn't answer
    {
        public NOANSWERException()
        {
        }
    }

    /// <summary>
    /// An ERROR reply; table reads treat it as the end of the table.
    /// </summary>
    internal class ERRORException : Exception // Router answers with an error
    {
        public ERRORException()
        {
        }
    }

    internal class ERRORunregException : Exception // Error while saving Devices
    {
        public ERRORunregException()
        {
        }
    }
}
