/*
 * Drives the welcome page through the phone host. Choosing a game with button1 (computer) or
 * button2 (two players) shows the name fields and the start button, and start opens MainPage with
 * both names. Each test starts a fresh Phone through Started. The checks read the host's screen
 * text, or the page's elements through FindName for the border colours.
 */
using System.Windows.Controls;
using System.Windows.Media;
using PhoneHost;
using Xunit;

namespace XvsO.Tests
{
    public class WelcomePageTests
    {
        static Phone Started()
        {
            var phone = new Phone();
            phone.Start();
            return phone;
        }

        [Fact]
        public void ComputerGameShowsTheNamesWithBotLocked()
        {
            string screen = Started().Run("click button1");

            Assert.Contains("player1_name: \n", screen);
            // In the computer game the second name is filled with Bot and disabled, which the host
            // shows with its (disabled) mark.
            Assert.Contains("player2_name: Bot (disabled)\n", screen);
            Assert.Contains("start_button: Başla\n", screen);
        }

        [Fact]
        public void TwoPlayerGameAfterTheComputerGameFreesTheSecondName()
        {
            var phone = Started();
            phone.Run("click button1");
            string screen = phone.Run("click button2");

            // After the computer game, choosing two players empties the second name and enables it
            // again, since no (disabled) mark follows.
            Assert.Contains("player2_name: \n", screen);
            Assert.Contains("start_button: Başla\n", screen);
        }

        [Fact]
        public void FocusedNameFieldsGetAGreenBorder()
        {
            var phone = Started();
            phone.Run("click button2");
            phone.Run("type player1_name Ali");
            phone.Run("type player2_name Vəli");

            foreach (string name in new[] { "player1_name", "player2_name" })
            {
                // The host's type command raises GotFocus before it sets the text, so this border
                // comes from focusing each field.
                var border = Assert.IsType<SolidColorBrush>(((TextBox)phone.Page.FindName(name)).BorderBrush);
                Assert.Equal(Colors.Green, border.Color);
            }
        }

        [Fact]
        public void StartOpensTheBoardWithBothNames()
        {
            var phone = Started();
            phone.Run("click button2");
            phone.Run("type player1_name Ali");
            phone.Run("type player2_name Vəli");
            string screen = phone.Run("click start_button");

            Assert.StartsWith("== MainPage\n", screen);
            Assert.Contains("textBlock_player1: Ali\nplayer1_score: 0\ntextBlock_player2: Vəli\nplayer2_score: 0\n", screen);
        }

        [Fact]
        public void StartWithAnEmptyOrBlankNameShowsTheMessageAndStays()
        {
            var phone = Started();
            phone.Run("click button1");

            // The host prints message boxes ahead of the page header. The second start has three
            // spaces as the name, and that blank name is refused like an empty one.
            Assert.StartsWith("MessageBox: Oyunçu adını daxil edin\n== welcomepage\n", phone.Run("click start_button"));
            phone.Run("type player1_name    ");
            Assert.StartsWith("MessageBox: Oyunçu adını daxil edin\n== welcomepage\n", phone.Run("click start_button"));
        }

        [Fact]
        public void BackFromTheBoardResetsThePage()
        {
            var phone = Started();
            phone.Run("click button1");
            phone.Run("type player1_name Ali");
            phone.Run("click start_button");

            // Back from the board returns to the welcome page showing only the two game buttons,
            // and it sets GameType.mod back to 0.
            Assert.Equal("== welcomepage\nbutton1: Kompüterlə oyun\nbutton2: İki oyunçu\n", phone.Run("back"));
            Assert.Equal(0, GameType.mod);
            // The name typed before the game is gone once a game is chosen again.
            Assert.Contains("player1_name: \n", phone.Run("click button2"));
        }
    }
}
