namespace Eventful
{
    internal static class EventStream
    {
        /// <summary>
        /// Builder of event streams; StreamContext holds the one shared instance.
        /// </summary>
        internal class EventStreamBuilder
        {
        }
    }
}
