// The tests share one engine stand-in (Host, Scene, Time): they must not run at the same time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
