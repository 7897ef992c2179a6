using Xunit;

// Windows Forms under Mono keeps one X11 connection: the tests create their forms one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
