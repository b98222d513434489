using Xunit;

// Every test drives the one running program on its UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
