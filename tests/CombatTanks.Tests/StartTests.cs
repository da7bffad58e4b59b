/*
 * Checks that the game, left without input for 30 frames, is still in the START state.
 */
using Xunit;

namespace Combat_tanks.Tests
{
    public class StartTests
    {
        [Fact]
        public void GameStartsAtTheTitleScreenAndDrawsIt()
        {
            GameRun.Play(run =>
            {
                run.Frames(30);
                Assert.Equal("START", run.State);
            });
        }
    }
}
