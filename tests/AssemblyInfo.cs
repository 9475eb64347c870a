// The tests share Application.OpenForms, the environment and the current folder (TestSupport.cs): run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
