// The Unity stand-in's Host, scene and PlayerPrefs are static: test classes must not run at the same time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
