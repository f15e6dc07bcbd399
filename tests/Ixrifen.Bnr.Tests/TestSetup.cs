using Xunit;

// The stand-in is one device with process-wide state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
