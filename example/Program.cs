/*
 * Builds an F# async callback that prints what it receives, then wraps inputs 1 and 2 in enqueue
 * messages and runs each callback before printing the message's tag and debug text. It ends with a
 * complete message and whether the shared builder is set.
 */
using EventStreams;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using System;
using Msg = Eventful.ParallelInOrderTransformerTests<int, string>;

namespace Example
{
    internal static class Program
    {
        private static void Main()
        {
            var async = ExtraTopLevelOperators.DefaultAsyncBuilder;
            // Delay defers the WriteLine until the returned async runs, not when the callback is
            // invoked.
            var callback = FuncConvert.FromFunc((string output) => async.Delay(FuncConvert.FromFunc((Unit _) =>
            {
                Console.WriteLine("delivered: " + output);
                return async.Return<Unit>(null);
            })));
            foreach (var input in new[] { 1, 2 })
            {
                var enqueue = (Msg.EnqueueMsg)Msg.NewEnqueueMsg(input, callback);
                // For input 1 the callback receives "output 10", and RunSynchronously prints
                // "delivered: output 10" before Show runs.
                FSharpAsync.RunSynchronously(enqueue.Item2.Invoke("output " + input * 10), null, null);
                Show(enqueue);
            }
            Show(Msg.NewCompleteMsg(0L, "output 10"));
            Console.WriteLine("StreamContext.Builder set: " + (StreamContext.Builder != null));
        }

        private static void Show(Msg msg)
        {
            Console.WriteLine("Tag " + msg.Tag + ": " + msg.__DebugDisplay());
        }
    }
}
