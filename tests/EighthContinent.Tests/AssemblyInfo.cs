// The game and its stand-ins keep their state in statics (PlayerPrefs, Futile, the player loop),
// so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
