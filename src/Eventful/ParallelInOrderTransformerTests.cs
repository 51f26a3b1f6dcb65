/*
 * Defines a closed two-case message type. The enqueue case pairs an input with a callback that
 * takes an output and returns an F# async of unit. The complete case pairs a long with an output.
 * Callers build values through the two static factories, tell the cases apart through Tag or the
 * Is properties, and read fields through Item1 and Item2 on the concrete nested class.
 */
using Metrics;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;
using Unit = Microsoft.FSharp.Core.Unit;

namespace Eventful
{
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    internal abstract class ParallelInOrderTransformerTests<TInput, TOutput>
    {
        /// <summary>
        /// The internal constructor keeps derivation within the assembly, and the two nested case
        /// classes are the only subclasses shown.
        /// </summary>
        internal ParallelInOrderTransformerTests()
        {
        }
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        internal static ParallelInOrderTransformerTests<TInput, TOutput> NewEnqueueMsg(TInput item1, FSharpFunc<TOutput, FSharpAsync<Unit>> item2)
        {
            return new EnqueueMsg(item1, item2);
        }
        internal bool IsEnqueueMsg { get { return this is EnqueueMsg; } }
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        internal static ParallelInOrderTransformerTests<TInput, TOutput> NewCompleteMsg(long item1, TOutput item2)
        {
            return new CompleteMsg(item1, item2);
        }
        internal bool IsCompleteMsg { get { return this is CompleteMsg; } }
        /// <summary>
        /// Tag returns 1 for CompleteMsg and 0 otherwise, so any instance that is not a
        /// CompleteMsg, including EnqueueMsg, reports 0.
        /// </summary>
        internal int Tag { get { if (this is CompleteMsg) { return 1; } else { return 0; } } }
        internal object __DebugDisplay()
        {
            // Formats this value with the %+0.8A printf pattern through F# core printing, and the
            // DebuggerDisplay attribute calls this method.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ParallelInOrderTransformerTests<TInput, TOutput>, string>>(new PrintfFormat<FSharpFunc<ParallelInOrderTransformerTests<TInput, TOutput>, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        internal class EnqueueMsg : ParallelInOrderTransformerTests<TInput, TOutput>
        {

            internal readonly TInput item1;
            /// <summary>
            /// The callback is only stored here and is never invoked by this type.
            /// </summary>
            internal readonly FSharpFunc<TOutput, FSharpAsync<Unit>> item2;

            internal EnqueueMsg(TInput item1, FSharpFunc<TOutput, FSharpAsync<Unit>> item2)
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            internal TInput Item1 { get { return item1; } }

            [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
            internal FSharpFunc<TOutput, FSharpAsync<Unit>> Item2 { get { return item2; } }
        }
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        internal class CompleteMsg : ParallelInOrderTransformerTests<TInput, TOutput>
        {

            /// <summary>
            /// The long is stored as given, and nothing here checks its range or sign.
            /// </summary>
            internal readonly long item1;
            internal readonly TOutput item2;

            internal CompleteMsg(long item1, TOutput item2)
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            internal long Item1 { get { return item1; } }

            [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
            internal TOutput Item2 { get { return item2; } }
        }
    }
}
