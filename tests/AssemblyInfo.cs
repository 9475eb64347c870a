// The form tests share Application.OpenForms and close message boxes by timer: run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
