using Xunit;

// The engine stand-in is static and single-threaded: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
