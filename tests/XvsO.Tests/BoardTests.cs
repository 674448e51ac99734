/*
 * Plays whole games through the phone host and checks the screen text: the marks, the turn line,
 * the winner, the scores, restarting, and the computer's replies. Board starts the app, picks the
 * game on the welcome page, types both names and clicks start. Tap then sends one tap for each
 * cell and returns the screen after the last one. The cells are image1 to image9, and the
 * assertions match the host's "name: value" lines.
 */
using System.Linq;
using PhoneHost;
using Xunit;

namespace XvsO.Tests
{
    public class BoardTests
    {
        /// <summary>Opens the board for Ali and Vəli, or for Ali against the computer.</summary>
        static Phone Board(bool computer)
        {
            var phone = new Phone();
            phone.Start();
            // button1 picks the computer game and button2 the two-player game. Against the
            // computer the second name field is disabled, so the host ignores the typing of Vəli
            // and the name stays Bot.
            phone.Run(computer ? "click button1" : "click button2");
            phone.Run("type player1_name Ali");
            phone.Run("type player2_name Vəli");
            phone.Run("click start_button");
            return phone;
        }

        static string Tap(Phone phone, string cells)
        {
            string screen = null;
            foreach (string cell in cells.Split(' '))
                screen = phone.Run("tap image" + cell);
            return screen;
        }

        [Fact]
        public void TwoPlayersTakeTurnsOnEmptyCells()
        {
            var phone = Board(false);

            string screen = Tap(phone, "5");
            Assert.Contains("image5: xxx.jpg\n", screen);
            Assert.Contains("textBlock8: Növbəti gediş : Vəli\n", screen);
            screen = Tap(phone, "1");
            Assert.Contains("image1: ooo.jpg\n", screen);
            Assert.Contains("textBlock8: Növbəti gediş : Ali\n", screen);
            // A tap on a taken cell changes nothing on the screen, neither the mark nor the turn
            // line.
            Assert.Equal(screen, Tap(phone, "1"));
        }

        [Fact]
        public void CompletedLineNamesTheWinnerAddsToTheScoreAndFreezesTheBoard()
        {
            var phone = Board(false);

            // Ali takes 1, 2 and 9, and Vəli takes 4, 5 and 6, so the sixth tap completes Vəli's
            // middle row.
            string screen = Tap(phone, "1 4 2 5 9 6");
            Assert.Contains("textBlock8: Qalib : Vəli\n", screen);
            Assert.Contains("player1_score: 0\n", screen);
            Assert.Contains("player2_score: 1\n", screen);
            // Cell 3 would complete Ali's 1-2-3, but after the win the tap leaves the screen as it
            // was.
            Assert.Equal(screen, Tap(phone, "3"));
        }

        /// <summary>
        /// Ali marks on the odd taps, so in each case his fifth mark completes one row, column or
        /// diagonal.
        /// </summary>
        [Theory]
        [InlineData("1 4 2 5 3")]
        [InlineData("4 1 5 2 6")]
        [InlineData("7 1 8 2 9")]
        [InlineData("1 2 4 3 7")]
        [InlineData("2 1 5 3 8")]
        [InlineData("3 1 6 2 9")]
        [InlineData("1 2 5 3 9")]
        [InlineData("3 1 5 2 7")]
        [InlineData("1 3 2 4 5 7 6 8 9")] // the ninth mark completes 1-5-9: a win, not a draw
        public void EachLineWins(string cells)
        {
            string screen = Tap(Board(false), cells);

            Assert.Contains("textBlock8: Qalib : Ali\n", screen);
            Assert.Contains("player1_score: 1\n", screen);
        }

        [Fact]
        public void FullBoardWithoutALineIsADraw()
        {
            // Ali holds 1, 3, 4, 8 and 9 and Vəli holds 2, 5, 6 and 7, so neither has a line.
            string screen = Tap(Board(false), "1 2 3 5 4 6 8 7 9");

            Assert.Contains("textBlock8:                    Heç - heçə\n", screen);
            // The joined lines also fix the order of the named elements on the screen, and both
            // scores stay at 0.
            Assert.Contains("player1_score: 0\ntextBlock_player2: Vəli\nplayer2_score: 0\n", screen);
        }

        [Fact]
        public void RestartClearsTheBoardAndKeepsTheScores()
        {
            var phone = Board(false);
            Tap(phone, "1 4 2 5 3");

            // On the board button1 restarts the game: all nine cells return to empty_green.jpg and
            // the scores are kept.
            string screen = phone.Run("click button1");
            Assert.Equal(9, screen.Split('\n').Count(line => line.EndsWith(": empty_green.jpg")));
            Assert.Contains("player1_score: 1\n", screen);
            Assert.Contains("textBlock8: Növbəti gediş : Ali\n", screen);
            // After the restart Ali moves first again and marks with xxx.
            Assert.Contains("image1: xxx.jpg\n", Tap(phone, "1"));
        }

        [Fact]
        public void ComputerAnswersEachMoveAndItsLineWinsForBot()
        {
            var phone = Board(true);

            // Each tap gets one computer answer: 5 gets 1, 9 gets 3, 6 gets 4, and 8 gets 7, which
            // completes the computer's 1-4-7.
            Assert.Contains("image1: ooo.jpg\n", Tap(phone, "5"));
            Assert.Contains("image3: ooo.jpg\n", Tap(phone, "9"));
            Assert.Contains("image4: ooo.jpg\n", Tap(phone, "6"));
            string screen = Tap(phone, "8");
            Assert.Contains("image7: ooo.jpg\n", screen);
            // The computer plays as player 2, so its win is named Bot and adds to player2_score.
            Assert.Contains("textBlock_player2: Bot\nplayer2_score: 1\ntextBlock8: Qalib : Bot\n", screen);
        }

        [Fact]
        public void ComputerDoesNotAnswerATapOnATakenCell()
        {
            var phone = Board(true);

            string screen = Tap(phone, "5");
            // A second tap on the taken cell 5 brings no computer move, so the screen is
            // unchanged.
            Assert.Equal(screen, Tap(phone, "5"));
        }
    }
}
