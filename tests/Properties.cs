// The SMS SDK stand-in keeps one connection and the current directory is the process's, so the
// tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
