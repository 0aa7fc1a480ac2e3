using Xunit;

// Parallel WinForms tests crash Mono.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
