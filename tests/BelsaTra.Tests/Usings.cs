global using Xunit;

// the tests share one site and its seed user
[assembly: CollectionBehavior(DisableTestParallelization = true)]
