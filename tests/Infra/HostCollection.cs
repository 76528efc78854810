using Xunit;

// The stand-in engine (UnityEngine.Host) is one static scene: tests that drive it must not run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
