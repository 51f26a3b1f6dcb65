/*
 * Keeps one shared EventStreamBuilder and an integer counter as static state, both hidden from the
 * debugger's variable views.
 */
using System.Diagnostics;

namespace EventStreams
{
    internal static class StreamContext
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Eventful.EventStream.EventStreamBuilder Builder;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int StreamCount;

        /// <summary>
        /// The runtime runs this once, before the first access to a static member, so Builder is
        /// already set when read.
        /// </summary>
        static StreamContext()
        {
            Builder = new Eventful.EventStream.EventStreamBuilder();
        }
    }
}
