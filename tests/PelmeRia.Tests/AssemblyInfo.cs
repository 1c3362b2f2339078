using Xunit;

// WinForms controls under Mono and Console redirection want one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
