using Host;
using Xunit;

// The engine stand-in is one player for the whole process, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
    [Fact]
    public void StartedWithNoSceneItShowsTheTurkishMenuWithTheBanner()
    {
        Assert.Equal("scene menuTR, banner shown", new Game().Show());
    }
}
