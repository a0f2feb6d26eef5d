// NLog, Forms' DependencyService and the defibrillator cache are process-wide: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
