using Xunit;

// The engine keeps its scenes, settings and content in static state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
