// The engine stand-in, the layers' controller and the Lua environment are process-wide, as in a
// running game, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
