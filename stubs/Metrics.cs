// Stand-in for the metrics library that ParallelInOrderTransformerTests.cs imports with
// `using Metrics;`. No registry here serves it and no line uses a member of it, so this file only
// declares the namespace.
namespace Metrics
{
}
