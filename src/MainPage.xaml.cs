/*
 * Runs a game of noughts and crosses on a 3x3 board of nine images, with rules chosen by the
 * static fields of GameType. The board lives in checker, where cells 1 to 9 hold 0 for empty, 1
 * for X and 2 for O. The turn flag isX, the move counter and the GameOver flag sit beside it, and
 * restart resets all of them and repaints the images. Each imageN_Tap handler asks updateBox for
 * the mark to place, draws it and calls IsWinner, which may set GameOver or show a draw, and
 * endGame then credits the winner. In mod 1 the same handler next lets botmove.WriteBotComp write
 * into checker, repaints the matching cell with the O icon and checks for a winner again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.Windows.Media.Imaging;

namespace XvsO
{
    public partial class MainPage : PhoneApplicationPage
    {
        // Variables
        bool isX;

        /// <summary>
        /// Set to true only by IsWinner when a line is complete, and cleared by restart. While it
        /// is true, updateBox returns 0 and every tap handler skips both the tapped move and the
        /// reply.
        /// </summary>
        bool GameOver;
        /// <summary>
        /// Cells are addressed 1 to 9 in row order, as the lines tested in IsWinner show, and no
        /// test reads index 0. A cell holds 0 when empty, 1 for X and 2 for O, and the array is
        /// passed by ref to botmove.WriteBotComp.
        /// </summary>
        int[] checker;
        /// <summary>
        /// These Image objects only hold the loaded bitmaps; each cell image is given one of their
        /// Source values instead of loading its own.
        /// </summary>
        Image X_icon, O_icon, empty_icon, draw_icon;
        /// <summary>
        /// Feeds the draw test in IsWinner. In mod 2 it grows by one per move, so the ninth move
        /// brings it to 9. In mod 1 updateBox adds two per human move, so it is 8 after the fourth
        /// human move and 10 after the fifth, and the fifth move triggers the draw test.
        /// </summary>
        int counter;

        // Constructor
        public MainPage()
        {
            // Must come first, because the named XAML elements such as textBlock8 and the score
            // blocks are created by this call.
            InitializeComponent();

            // In mod 1 the status line starts hidden. DrawGame and endGame show it again and
            // restart hides it again.
            if (GameType.mod == 1)
                textBlock8.Visibility = System.Windows.Visibility.Collapsed;

            // The labels copy the GameType names once, when the page is built. The status messages
            // read the fields again each time they are written.
            textBlock_player1.Text = GameType.player1;
            textBlock_player2.Text = GameType.player2;

            // Ten slots let cells be indexed directly by their numbers 1 to 9.
            checker = new int[10];

            // The component form of the URI loads the JPEG from resources built into the XvsO
            // assembly.
            X_icon = new Image();
            X_icon.Source = new BitmapImage(new Uri("/XvsO;component/xxx.jpg", UriKind.RelativeOrAbsolute));

            O_icon = new Image();
            O_icon.Source = new BitmapImage(new Uri("/XvsO;component/ooo.jpg", UriKind.RelativeOrAbsolute));

            empty_icon = new Image();
            empty_icon.Source = new BitmapImage(new Uri("/XvsO;component/empty_green.jpg", UriKind.RelativeOrAbsolute));

            draw_icon = new Image();
            draw_icon.Source = new BitmapImage(new Uri("/XvsO;component/draw.jpg", UriKind.RelativeOrAbsolute));

            // Must follow the icon and array setup, because restart clears checker and paints
            // every cell with empty_icon's bitmap.
            restart();
        }

        /// <summary>
        /// Starts a round with X to move, every cell empty and the counter and game-over flag
        /// cleared. player1_score and player2_score are not touched, so scores add up across
        /// rounds.
        /// </summary>
        void restart()
        {
            if (GameType.mod == 1) textBlock8.Visibility = System.Windows.Visibility.Collapsed;
            GameOver = false;
            counter = 0;
            // While isX is true, the next mark handed out by updateBox is X.
            isX = true;          

            for (int i = 0; i < 10; i++)
            {
                checker[i] = 0;
            }

            // All nine cells share the one bitmap held by empty_icon.
            image1.Source  = empty_icon.Source;
            image2.Source  = empty_icon.Source;
            image3.Source  = empty_icon.Source;
            image4.Source  = empty_icon.Source;
            image5.Source  = empty_icon.Source;
            image6.Source  = empty_icon.Source;
            image7.Source  = empty_icon.Source;
            image8.Source  = empty_icon.Source;
            image9.Source  = empty_icon.Source;

            GameOver = false;
            counter = 0;

            // Names player1 as the next to move, which matches isX being true.
            textBlock8.Text = "Növbəti gediş : " + GameType.player1;
        }

        /// <summary>
        /// Returns the mark to store in the tapped cell, 1 for X, 2 for O or 0 for none, and
        /// advances the turn state. The caller writes the result straight into checker, so a 0
        /// leaves that cell holding the empty value.
        /// </summary>
        public int updateBox()
        {
            // Mod 2 alternates the marks. Starting from isX true, successive calls return 1, 2, 1,
            // 2 while counter goes 1, 2, 3, 4.
            if (GameType.mod == 2)
            {
                 if (GameOver)
                    return 0;

                counter++;
                if (isX)
                {
                    isX = !isX;
                    return 1;
                }
                else
                {
                    isX = !isX;
                    return 2;
                }
            }
            else
            {

                // In any mode other than 2, only X is handed out. Once isX is false this branch
                // returns 0 and leaves isX alone; in mod 1 the tap handler then sets isX from the
                // value botmove.WriteBotComp returns.
                if (GameOver)
                    return 0;

                counter++;
                // In mod 1 the reply is counted here in advance, so one human move adds two to
                // counter.
                if (GameType.mod == 1)
                    counter++;

                if (isX)
                {
                    isX = !isX;
                    return 1;
                }
                else
                {
                    return 0;
                }
            }            
        }
                
        // Hod edən oyunçu Qalib kimi müəyyənləşdirilir
        private bool IsWinner()
        {
            // Tests the eight lines of the grid: three rows, three columns and two diagonals. Each
            // test requires its first cell to be non-zero, so three empty cells never count as a
            // line. The result says only that some line is complete, not whose it is; endGame
            // works that out from isX.
            bool winner = false;

            #region Qalib müəyyənləşdirmə 

            // Rows: 1-2-3, 4-5-6, 7-8-9.
            if (checker[1] != 0 && checker[1] == checker[2] && checker[1] == checker[3])            
                winner = true;
            
            if (checker[4] != 0 && checker[4] == checker[5] && checker[4] == checker[6])            
                winner = true;
            
            if (checker[7] != 0 && checker[8] == checker[7] && checker[7] == checker[9])            
                winner = true;
            
            // Columns: 1-4-7, 2-5-8, 3-6-9.
            if (checker[1] != 0 && checker[1] == checker[4] && checker[4] == checker[7])            
                winner = true;
            
            if (checker[2] != 0 && checker[2] == checker[5] && checker[5] == checker[8])            
                winner = true;
            
            if (checker[3] != 0 && checker[6] == checker[3] && checker[6] == checker[9])            
                winner = true;
            
            // Diagonals: 1-5-9 and 3-5-7.
            if (checker[1] != 0 && checker[1] == checker[5] && checker[5] == checker[9])            
                winner = true;
            
            if (checker[3] != 0 && checker[3] == checker[5] && checker[5] == checker[7])            
                winner = true;

            // GameOver stays set until restart, so later taps and the reply block do nothing.
            if (winner)
                GameOver = true;

            // The draw test runs even when a line was just completed. On a winning ninth move in
            // mod 2, DrawGame writes its text first and the handler's endGame then replaces it
            // with the winner, so the order of these calls decides what is shown.
            if (counter >= 9)
                DrawGame();
            #endregion

            return winner;
        }

        // Oyun bitdikdə qalibin adı ekranda çıxarılır
        public void endGame()
        {
            // Needed in mod 1, where the constructor and restart hide the status line.
            textBlock8.Visibility = System.Windows.Visibility.Visible;
            // Relies on isX already pointing at the player after the one who moved. True means the
            // last mark was O, so player2 is credited; false means X, so player1 is credited.
            if (isX == true)
            {
                textBlock8.Text = "Qalib : " + GameType.player2;
                // Scores are kept only as text and parsed on each win, so the score blocks must
                // hold a whole number or int.Parse throws.
                player2_score.Text = (int.Parse(player2_score.Text) + 1).ToString();
            }
            else
            {
                textBlock8.Text = "Qalib : " + GameType.player1;
                player1_score.Text = (int.Parse(player1_score.Text) + 1).ToString();
            }
        }

        /// <summary>
        /// Shows the draw message only; it changes no score and does not touch GameOver.
        /// </summary>
        public void DrawGame()
        {
            textBlock8.Visibility = System.Windows.Visibility.Visible;
            textBlock8.Text = "                   Heç - heçə";
        }

        #region Đfrada zamanı board parçalarına toxunma halları
                
        /// <summary>
        /// Every tap handler follows the same steps for its own cell. If the round is on and the
        /// cell is empty, it places the mark from updateBox and checks for a winner. Then, in mod
        /// 1, it lets the reply play and checks again. Tapping a filled cell places nothing, but
        /// the reply block below is still reached.
        /// </summary>
        private void image1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (!GameOver)
                if (checker[1] == 0)
                {
                    checker[1] = updateBox();
                    // A result of 1 draws X and names player2 as next; any other result, 0
                    // included, draws O and names player1.
                    if (checker[1] == 1)
                    {
                        image1.Source = X_icon.Source;
                        textBlock8.Text = "Növbəti gediş : " + GameType.player2;
                    }
                    else
                    {
                        image1.Source = O_icon.Source;
                        textBlock8.Text = "Növbəti gediş : " + GameType.player1;
                    }
                    // Checked right after the mark, so a winning move sets GameOver before the
                    // reply block tests it.
                    if (IsWinner())
                        endGame();
                }            
            // The computer reply runs only in mod 1, only after a move of the human (updateBox
            // cleared isX) and only if that move did not end the game. checker is passed by ref so
            // the call can write to the board, and its return value becomes the next turn flag.
            if (GameType.mod == 1 && !GameOver && !isX)
            {
                isX = botmove.WriteBotComp(ref checker);

                // Repaints with the O icon the image whose number equals botmove.j; any value
                // outside 1 to 9 changes no image.
                if (botmove.j == 1) image1.Source = O_icon.Source;
                if (botmove.j == 2) image2.Source = O_icon.Source;
                if (botmove.j == 3) image3.Source = O_icon.Source;
                if (botmove.j == 4) image4.Source = O_icon.Source;
                if (botmove.j == 5) image5.Source = O_icon.Source;
                if (botmove.j == 6) image6.Source = O_icon.Source;
                if (botmove.j == 7) image7.Source = O_icon.Source;
                if (botmove.j == 8) image8.Source = O_icon.Source;
                if (botmove.j == 9) image9.Source = O_icon.Source;

                // After the reply the status line always names player1, whatever value isX came
                // back with.
                textBlock8.Text = "Növbəti gediş : " + GameType.player1;
                // A second check catches a line completed through the reply. endGame then credits
                // a player according to the isX value returned by WriteBotComp.
                if (IsWinner())
                    endGame();
            }
        }

        /// <summary>
        /// Starts a new round while keeping both scores.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        { restart(); }

        /// <summary>
        /// Same steps as image1_Tap, for cell 2.
        /// </summary>
        private void image2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (!GameOver)
                if (checker[2] == 0)
                {
                    checker[2] = updateBox();
                    if (checker[2] == 1)
                    {
                        image2.Source = X_icon.Source;
                        textBlock8.Text = "Növbəti gediş : " + GameType.player2;
                    }
                    else
                    {
                        image2.Source = O_icon.Source;
                        textBlock8.Text = "Növbəti gediş : " + GameType.player1;
                    }
                    if (IsWinner())
                        endGame();
                }
            if (GameType.mod == 1 && !GameOver && !isX)
            {
                // Same reply handling as in image1_Tap: checker is updated by ref and isX takes
                // the returned value.
                isX = botmove.WriteBotComp(ref checker);

                if (botmove.j == 1) image1.Source = O_icon.Source;
                if (botmove.j == 2) image2.Source = O_icon.Source;
                if (botmove.j == 3) image3.Source = O_icon.Source;
                if (botmove.j == 4) image4.Source = O_icon.Source;
                if (botmove.j == 5) image5.Source = O_icon.Source;
                if (botmove.j == 6) image6.Source = O_icon.Source;
                if (botmove.j == 7) image7.Source = O_icon.Source;
                if (botmove.j == 8) image8.Source = O_icon.Source;
                if (botmove.j == 9) image9.Source = O_icon.Source;

                textBlock8.Text = "Növbəti gediş : " + GameType.player1;
                if (IsWinner())
                    endGame();
            }
        }

        /// <summary>
        /// Same steps as image1_Tap, for cell 3.
        /// </summary>
        private void image3_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (!GameOver)
                if (checker[3] == 0 || GameOver)
                {
                    checker[3] = updateBox();
                    if (checker[3] == 1)
                    {
                        image3.Source = X_icon.Source;
                        textBlock8.Text = "Növbəti gediş : " + GameType.player2;
                    }
                    else
                    {
                        image3.Source = O_icon.Source;
                        textBlock8.Text = "Növbəti gediş : " + GameType.player1;
                    }
                    if (IsWinner())
                        endGame();
                }
            if (GameType.mod == 1 && !GameOver && !isX)
            {
                isX = botmove.WriteBotComp(ref checker);

                if (botmove.j == 1) image1.Source = O_icon.Source;
                if (botmove.j == 2) image2.Source = O_icon.Source;
                if (botmove.j == 3) image3.Source = O_icon.Source;
                if (botmove.j == 4) image4.Source = O_icon.Source;
                if (botmove.j == 5) image5.Source = O_icon.Source;
                if (botmove.j == 6) image6.Source = O_icon.Source;
                if (botmove.j == 7) image7.Source = O_icon.Source;
                if (botmove.j == 8) image8.Source = O_icon.Source;
                if (botmove.j == 9) image9.Source = O_icon.Source;

                textBlock8.Text = "Növbəti gediş : " + GameType.player1;
                if (IsWinner())
                    endGame();
            }
        }

        /// <summary>
        /// Same steps as image1_Tap, for cell 4.
        /// </summary>
        private void image4_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (!GameOver)
                if (checker[4] == 0 || GameOver)
                {
                    checker[4] = updateBox();
                    if (checker[4] == 1)
                    {
                        image4.Source = X_icon.Source;
                        textBlock8.Text = "Növbəti gediş : " + GameType.player2;
                    }
                    else
                    {
                        image4.Source = O_icon.Source;
                        textBlock8.Text = "Növbəti gediş : " + GameType.player1;
                    }
                    if (IsWinner())
                        endGame();
                }
            if (GameType.mod == 1 && !GameOver && !isX)
            {
                isX = botmove.WriteBotComp(ref checker);

                if (botmove.j == 1) image1.Source = O_icon.Source;
                if (botmove.j == 2) image2.Source = O_icon.Source;
                if (botmove.j == 3) image3.Source = O_icon.Source;
                if (botmove.j == 4) image4.Source = O_icon.Source;
                if (botmove.j == 5) image5.Source = O_icon.Source;
                if (botmove.j == 6) image6.Source = O_icon.Source;
                if (botmove.j == 7) image7.Source = O_icon.Source;
                if (botmove.j == 8) image8.Source = O_icon.Source;
                if (botmove.j == 9) image9.Source = O_icon.Source;

                textBlock8.Text = "Növbəti gediş : " + GameType.player1;
                if (IsWinner())
                    endGame();
            }
        }

        /// <summary>
        /// Same steps as image1_Tap, for cell 5, the centre cell shared by both diagonals, the
        /// middle row and the middle column.
        /// </summary>
        private void image5_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (!GameOver)
                if (checker[5] == 0 || GameOver)
                {
                    checker[5] = updateBox();
                    if (checker[5] == 1)
                    {
                        image5.Source = X_icon.Source;
                        textBlock8.Text = "Növbəti gediş : " + GameType.player2;
                    }
                    else
                    {
                        image5.Source = O_icon.Source;
                        textBlock8.Text = "Növbəti gediş : " + GameType.player1;
                    }
                    if (IsWinner())
                        endGame();
                }
            if (GameType.mod == 1 && !GameOver && !isX)
            {
                isX = botmove.WriteBotComp(ref checker);

                if (botmove.j == 1) image1.Source = O_icon.Source;
                if (botmove.j == 2) image2.Source = O_icon.Source;
                if (botmove.j == 3) image3.Source = O_icon.Source;
                if (botmove.j == 4) image4.Source = O_icon.Source;
                if (botmove.j == 5) image5.Source = O_icon.Source;
                if (botmove.j == 6) image6.Source = O_icon.Source;
                if (botmove.j == 7) image7.Source = O_icon.Source;
                if (botmove.j == 8) image8.Source = O_icon.Source;
                if (botmove.j == 9) image9.Source = O_icon.Source;

                textBlock8.Text = "Növbəti gediş : " + GameType.player1;
                if (IsWinner())
                    endGame();
            }
        }

        /// <summary>
        /// Same steps as image1_Tap, for cell 6.
        /// </summary>
        private void image6_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (!GameOver)
                if (checker[6] == 0 || GameOver)
                {
                    checker[6] = updateBox();
                    if (checker[6] == 1)
                    {
                        image6.Source = X_icon.Source;
                        textBlock8.Text = "Növbəti gediş : " + GameType.player2;
                    }
                    else
                    {
                        image6.Source = O_icon.Source;
                        textBlock8.Text = "Növbəti gediş : " + GameType.player1;
                    }                    
                    if (IsWinner())
                        endGame();
                }
            if (GameType.mod == 1 && !GameOver && !isX)
            {
                isX = botmove.WriteBotComp(ref checker);

                if (botmove.j == 1) image1.Source = O_icon.Source;
                if (botmove.j == 2) image2.Source = O_icon.Source;
                if (botmove.j == 3) image3.Source = O_icon.Source;
                if (botmove.j == 4) image4.Source = O_icon.Source;
                if (botmove.j == 5) image5.Source = O_icon.Source;
                if (botmove.j == 6) image6.Source = O_icon.Source;
                if (botmove.j == 7) image7.Source = O_icon.Source;
                if (botmove.j == 8) image8.Source = O_icon.Source;
                if (botmove.j == 9) image9.Source = O_icon.Source;

                textBlock8.Text = "Növbəti gediş : " + GameType.player1;
                if (IsWinner())
                    endGame();
            }
        }

        /// <summary>
        /// Same steps as image1_Tap, for cell 7.
        /// </summary>
        private void image7_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (!GameOver)
                if (checker[7] == 0 || GameOver)
                {
                    checker[7] = updateBox();
                    if (checker[7] == 1)
                    {
                        image7.Source = X_icon.Source;
                        textBlock8.Text = "Növbəti gediş : " + GameType.player2;
                    }
                    else
                    {
                        image7.Source = O_icon.Source;
                        textBlock8.Text = "Növbəti gediş : " + GameType.player1;
                    }
                    if (IsWinner())
                        endGame();
                }
            if (GameType.mod == 1 && !GameOver && !isX)
            {
                isX = botmove.WriteBotComp(ref checker);

                if (botmove.j == 1) image1.Source = O_icon.Source;
                if (botmove.j == 2) image2.Source = O_icon.Source;
                if (botmove.j == 3) image3.Source = O_icon.Source;
                if (botmove.j == 4) image4.Source = O_icon.Source;
                if (botmove.j == 5) image5.Source = O_icon.Source;
                if (botmove.j == 6) image6.Source = O_icon.Source;
                if (botmove.j == 7) image7.Source = O_icon.Source;
                if (botmove.j == 8) image8.Source = O_icon.Source;
                if (botmove.j == 9) image9.Source = O_icon.Source;

                textBlock8.Text = "Növbəti gediş : " + GameType.player1;
                if (IsWinner())
                    endGame();
            }
        }

        /// <summary>
        /// Same steps as image1_Tap, for cell 8.
        /// </summary>
        private void image8_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (!GameOver)
                if (checker[8] == 0 || GameOver)
                {
                    checker[8] = updateBox();
                    if (checker[8] == 1)
                    {
                        image8.Source = X_icon.Source;
                        textBlock8.Text = "Növbəti gediş : " + GameType.player2;
                    }
                    else
                    {
                        image8.Source = O_icon.Source;
                        textBlock8.Text = "Növbəti gediş : " + GameType.player1;
                    }                    
                    if (IsWinner())
                        endGame();
                }
            if (GameType.mod == 1 && !GameOver && !isX)
            {
                isX = botmove.WriteBotComp(ref checker);

                if (botmove.j == 1) image1.Source = O_icon.Source;
                if (botmove.j == 2) image2.Source = O_icon.Source;
                if (botmove.j == 3) image3.Source = O_icon.Source;
                if (botmove.j == 4) image4.Source = O_icon.Source;
                if (botmove.j == 5) image5.Source = O_icon.Source;
                if (botmove.j == 6) image6.Source = O_icon.Source;
                if (botmove.j == 7) image7.Source = O_icon.Source;
                if (botmove.j == 8) image8.Source = O_icon.Source;
                if (botmove.j == 9) image9.Source = O_icon.Source;

                textBlock8.Text = "Növbəti gediş : " + GameType.player1;
                if (IsWinner())
                    endGame();
            }
        }

        /// <summary>
        /// Same steps as image1_Tap, for cell 9.
        /// </summary>
        private void image9_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (!GameOver)
                if (checker[9] == 0 || GameOver)
                {
                    checker[9] = updateBox();
                    if (checker[9] == 1)
                    {
                        image9.Source = X_icon.Source;
                        textBlock8.Text = "Növbəti gediş : " + GameType.player2;
                    }
                    else
                    {
                        image9.Source = O_icon.Source;
                        textBlock8.Text = "Növbəti gediş : " + GameType.player1;
                    }
                    // On a ninth move in mod 2, IsWinner may already have shown the draw text,
                    // which endGame replaces if a line was made.
                    if (IsWinner())
                        endGame();
                }
            if (GameType.mod == 1 && !GameOver && !isX)
            {
                isX = botmove.WriteBotComp(ref checker);

                if (botmove.j == 1) image1.Source = O_icon.Source;
                if (botmove.j == 2) image2.Source = O_icon.Source;
                if (botmove.j == 3) image3.Source = O_icon.Source;
                if (botmove.j == 4) image4.Source = O_icon.Source;
                if (botmove.j == 5) image5.Source = O_icon.Source;
                if (botmove.j == 6) image6.Source = O_icon.Source;
                if (botmove.j == 7) image7.Source = O_icon.Source;
                if (botmove.j == 8) image8.Source = O_icon.Source;
                if (botmove.j == 9) image9.Source = O_icon.Source;

                textBlock8.Text = "Növbəti gediş : " + GameType.player1;
                if (IsWinner())
                    endGame();
            }
        }
        #endregion
    }

    #region Digər klass

    /// <summary>
    /// Static settings read by MainPage. Because they are static, they keep their values for the
    /// life of the process. They are read whenever a MainPage is built and each time a status
    /// message or the winner text is written.
    /// </summary>
    public class GameType
    {
        /// <summary>
        /// MainPage treats 2 as alternating X and O taps, and 1 as X taps each followed by a reply
        /// from botmove. Any other value gets the X-only path of updateBox, with neither the extra
        /// count nor a reply.
        /// </summary>
        public static int mod;

        /// <summary>
        /// player1 moves first after restart and is credited when endGame finds isX false; player2
        /// is credited when it finds isX true.
        /// </summary>
        public static string player1;
        public static string player2;
    }

    #endregion
}
