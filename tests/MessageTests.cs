/*
 * Checks both message cases for construction, case flags, tags, fields and debug text, and checks
 * that StreamContext.Builder yields one shared EventStreamBuilder.
 */
using EventStreams;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Xunit;
using Msg = Eventful.ParallelInOrderTransformerTests<int, string>;

namespace Eventful.Tests
{
    public class MessageTests
    {
        [Fact]
        public void EnqueueMsgDeliversOutputOnlyWhenItsAsyncRuns()
        {
            string delivered = null;
            var async = ExtraTopLevelOperators.DefaultAsyncBuilder;
            // Delay defers the assignment, so the test can observe that invoking the callback
            // alone delivers nothing.
            var callback = FuncConvert.FromFunc((string output) => async.Delay(FuncConvert.FromFunc((Unit _) =>
            {
                delivered = output;
                return async.Return<Unit>(null);
            })));

            var msg = Msg.NewEnqueueMsg(5, callback);

            Assert.True(msg.IsEnqueueMsg);
            Assert.False(msg.IsCompleteMsg);
            Assert.Equal(0, msg.Tag);
            var enqueue = Assert.IsType<Msg.EnqueueMsg>(msg);
            Assert.Equal(5, enqueue.Item1);
            var delivery = enqueue.Item2.Invoke("five");
            // Invoke only built the async, so delivered stays null until RunSynchronously executes
            // it.
            Assert.Null(delivered);
            FSharpAsync.RunSynchronously(delivery, null, null);
            Assert.Equal("five", delivered);
        }

        [Fact]
        public void CompleteMsgCarriesSequenceNumberAndOutput()
        {
            var msg = Msg.NewCompleteMsg(3L, "three");

            Assert.True(msg.IsCompleteMsg);
            Assert.False(msg.IsEnqueueMsg);
            // Tags follow case order, with EnqueueMsg as 0 and CompleteMsg as 1.
            Assert.Equal(1, msg.Tag);
            var complete = Assert.IsType<Msg.CompleteMsg>(msg);
            Assert.Equal(3L, complete.Item1);
            Assert.Equal("three", complete.Item2);
        }

        [Fact]
        public void DebugDisplayShowsCaseAndFields()
        {
            var callback = FuncConvert.FromFunc((string output) => ExtraTopLevelOperators.DefaultAsyncBuilder.Zero());

            // A function field has no fixed text, so only the prefix before "<fun:" is compared;
            // the int64 sequence number prints with an L suffix.
            Assert.StartsWith("EnqueueMsg (5, <fun:", (string)Msg.NewEnqueueMsg(5, callback).__DebugDisplay());
            Assert.Equal("CompleteMsg (3L, \"three\")", Msg.NewCompleteMsg(3L, "three").__DebugDisplay());
        }

        [Fact]
        public void StreamContextBuilderIsCreatedOnce()
        {
            Assert.IsType<EventStream.EventStreamBuilder>(StreamContext.Builder);
            // Two reads returning the same reference show that the property does not build a new
            // builder per access.
            Assert.Same(StreamContext.Builder, StreamContext.Builder);
        }
    }
}
