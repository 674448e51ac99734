/*
 * Start screen that sets the game mode, collects two player names and passes them to the game page
 * through the static GameType fields. The name fields and start button stay hidden until a mode
 * button is pressed. button1 sets mode 1 with player 2 fixed to Bot, and button2 sets mode 2 with
 * both names editable. Loading the page resets the mode to 0 and clears the form.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace XvsO
{
    public partial class welcomepage : PhoneApplicationPage
    {
        public welcomepage()
        {
            InitializeComponent();
            textBlock3.Visibility = Visibility.Collapsed;
            textBlock2.Visibility = Visibility.Collapsed;
            player1_name.Visibility = Visibility.Collapsed;
            player2_name.Visibility = Visibility.Collapsed;
            start_button.Visibility = Visibility.Collapsed;
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            GameType.mod = 2;
            // Clears any Bot name left by button1 and unlocks the field for a second person.
            player2_name.Text = "";
            player2_name.IsEnabled = true;
            textBlock3.Visibility = Visibility.Visible;
            textBlock2.Visibility = Visibility.Visible;
            player1_name.Visibility = Visibility.Visible;
            player2_name.Visibility = Visibility.Visible;
            start_button.Visibility = Visibility.Visible;
        }

        private void start_button_Click(object sender, RoutedEventArgs e)
        {
            // Trim is used only for the emptiness test, so the stored names keep any surrounding
            // spaces.
            if (player1_name.Text.Trim() != "" && player2_name.Text.Trim() != "")
            {
                GameType.player1 = player1_name.Text;
                GameType.player2 = player2_name.Text;
                // The URI carries no query data, so the mode and names reach the game page only
                // through GameType.
                NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            }
            else
                MessageBox.Show("Oyunçu adını daxil edin", "", MessageBoxButton.OK);
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            GameType.mod = 1;
            // The second name is filled in and locked, so it always passes the start check in this
            // mode.
            player2_name.Text = "Bot";
            player2_name.IsEnabled = false;
            textBlock3.Visibility = Visibility.Visible;
            textBlock2.Visibility = Visibility.Visible;
            player1_name.Visibility = Visibility.Visible;
            player2_name.Visibility = Visibility.Visible;
            start_button.Visibility = Visibility.Visible;
        }

        private void player2_name_GotFocus(object sender, RoutedEventArgs e)
        {
            // Marks the focused box with a green border; nothing here restores the border when
            // focus leaves.
            player2_name.Background = null;
            player2_name.BorderBrush = new SolidColorBrush(Colors.Green);
        }

        private void player1_name_GotFocus(object sender, RoutedEventArgs e)
        {
            player1_name.Background = null;
            player1_name.BorderBrush = new SolidColorBrush(Colors.Green);
        }

        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs each time Loaded is raised, so returning here wipes the mode and names and
            // requires a new mode choice.
            GameType.mod = 0;
            player2_name.Text = "";
            player1_name.Text = "";
            textBlock3.Visibility = Visibility.Collapsed;
            textBlock2.Visibility = Visibility.Collapsed;
            player1_name.Visibility = Visibility.Collapsed;
            player2_name.Visibility = Visibility.Collapsed;
            start_button.Visibility = Visibility.Collapsed;
        }
    }
}
