using Xunit;

// The demos' drivers share one TCP port, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
