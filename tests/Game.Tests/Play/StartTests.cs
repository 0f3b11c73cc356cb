/*
 * Checks that by the time tests run the main menu is current and the splash has loaded a game
 * texture and a font into AssetsManager.
 */
using RunTheShadow_Episode2.Interface;
using welviZo;
using Xunit;

namespace Game.Tests.Play
{
    [Collection("Game")]
    public class StartTests
    {
        private readonly GameFixture fixture;

        public StartTests(GameFixture fixture) => this.fixture = fixture;

        [Fact]
        public void SplashLoadsTheContentAndLeadsToTheMainMenu()
        {
            Assert.IsType<MainMenu>(Director.CurrentScene);
            Assert.True(AssetsManager.Textures.ContainsKey("game/background"));
            Assert.True(AssetsManager.Fonts.ContainsKey("font/ubuntu26"));
        }
    }
}
