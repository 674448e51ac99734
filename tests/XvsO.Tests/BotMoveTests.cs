using System.Linq;
using Xunit;

namespace XvsO.Tests
{
    public class BotMoveTests
    {
        /// <summary>Cells 1 to 9 from a string of nine: '1' the player, '2' the computer, '.' empty.</summary>
        static int[] Board(string cells) =>
            new[] { 0 }.Concat(cells.Select(cell => cell == '.' ? 0 : cell - '0')).ToArray();

        [Theory]
        [InlineData("11.......", 3)] // a block before the centre
        [InlineData("11.11....", 3)] // of two threats, the first in its order
        [InlineData("2.1.1....", 7)] // a diagonal pair
        [InlineData(".........", 5)] // the centre
        [InlineData("....1....", 1)] // then corner 1
        [InlineData("2.2.1.2..", 9)] // the corners in turn
        [InlineData("2.2.1.2.2", 2)] // then the edges
        public void TakesTheCellInItsOrder(string cells, int cell)
        {
            int[] checker = Board(cells);

            Assert.True(botmove.WriteBotComp(ref checker));
            Assert.Equal(cell, botmove.j);
            Assert.Equal(Board(cells).Select((mark, i) => i == cell ? 2 : mark), checker);
        }

        [Fact]
        public void FullBoardIsLeftAsItIs()
        {
            int[] checker = Board("122211112");
            botmove.j = 4;

            Assert.False(botmove.WriteBotComp(ref checker));
            Assert.Equal(4, botmove.j);
            Assert.Equal(Board("122211112"), checker);
        }
    }
}
