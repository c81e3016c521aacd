/*
 * Shows the box score and recap held in the main window's shared view model, either as plain text
 * or as HTML in a browser. The constructor borrows that view model, binds the window to it and
 * listens for its change notifications so new HTML reaches the browser. Closing the window removes
 * that listener. Each button first switches which panel is visible. It then reuses a cached string
 * when SavedStats is set, or asks CreateBoxscore for fresh output and caches it for later clicks.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace scoreboard_2019
{
    /// <summary>
    /// Interaction logic for BoxscoreWindow.xaml
    /// </summary>
    public partial class BoxscoreWindow : Window
    {
        /// <summary>
        /// This is the same instance the main window holds, so strings written here stay visible to
        /// the main window after this window closes.
        /// </summary>
        private TotalVariables viewModel;

        /// <summary>
        /// The text box is bound to the view model's BoxScoreString. A WebBrowser cannot be bound,
        /// so each new BoxScoreStringHTML is handed to the browser while the window is open.
        /// </summary>
        public BoxscoreWindow()
        {
            InitializeComponent();
            // The application's main window must be a MainWindow whose view model already exists;
            // otherwise the cast yields null and this line throws.
            viewModel = (Application.Current.MainWindow as MainWindow).viewModel;
            DataContext = viewModel;
            // The view model lives as long as the main window, so this subscription keeps the
            // window reachable until OnClosed removes it.
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The match is on the property's name, so this literal must equal the name the view
            // model reports; renaming the property would silently stop browser updates.
            if (e.PropertyName == "BoxScoreStringHTML")
            {
                // This runs on every change notification for the HTML string while the window is
                // open, whichever code set the value.
                StatBrowser.NavigateToString(viewModel.BoxScoreStringHTML);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Without this, every window that was opened and closed would stay subscribed and keep
            // reloading a browser that is no longer shown.
            viewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnClosed(e);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void SaveStats_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// When SavedStats is set, the stored RecapString is shown as is. Otherwise
        /// CreateBoxscore(2, false) builds the text, which is shown and also copied into
        /// RecapString, so a click after the stats are saved shows that same text.
        /// </summary>
        private void RecapButton_Click(object sender, RoutedEventArgs e)
        {
            if ((Application.Current.MainWindow as MainWindow).viewModel.SavedStats == true)
            {
                // In every branch the text box is made visible and the browser hidden before the
                // content changes.
                BoxScoreRTB.Visibility = Visibility.Visible;
                BrowserPanel.Visibility = Visibility.Hidden;

                (Application.Current.MainWindow as MainWindow).viewModel.BoxScoreString = (Application.Current.MainWindow as MainWindow).viewModel.RecapString;

            }
            else if ((Application.Current.MainWindow as MainWindow).viewModel.gamecomplete == true)
            {
                BoxScoreRTB.Visibility = Visibility.Visible;
                BrowserPanel.Visibility = Visibility.Hidden;

                (Application.Current.MainWindow as MainWindow).viewModel.BoxScoreString = (Application.Current.MainWindow as MainWindow).viewModel.CreateBoxscore(2, false);

                (Application.Current.MainWindow as MainWindow).viewModel.RecapString = (Application.Current.MainWindow as MainWindow).viewModel.BoxScoreString;
            }
            else
            {
                BoxScoreRTB.Visibility = Visibility.Visible;
                BrowserPanel.Visibility = Visibility.Hidden;

                (Application.Current.MainWindow as MainWindow).viewModel.BoxScoreString = (Application.Current.MainWindow as MainWindow).viewModel.CreateBoxscore(2, false);

                (Application.Current.MainWindow as MainWindow).viewModel.RecapString = (Application.Current.MainWindow as MainWindow).viewModel.BoxScoreString;
            }
        }

        /// <summary>
        /// This follows the recap pattern, but passes 1 and caches into OldBoxScoreString. Both
        /// buttons write BoxScoreString, so whichever button was clicked last decides what the text
        /// box shows.
        /// </summary>
        private void BoxscoreButton_Click(object sender, RoutedEventArgs e)
        {
            if ((Application.Current.MainWindow as MainWindow).viewModel.SavedStats == true)
            {
                BoxScoreRTB.Visibility = Visibility.Visible;
                BrowserPanel.Visibility = Visibility.Hidden;

                (Application.Current.MainWindow as MainWindow).viewModel.BoxScoreString = (Application.Current.MainWindow as MainWindow).viewModel.OldBoxScoreString;

            }
            else if ((Application.Current.MainWindow as MainWindow).viewModel.gamecomplete == true)
            {
                BoxScoreRTB.Visibility = Visibility.Visible;
                BrowserPanel.Visibility = Visibility.Hidden;

                (Application.Current.MainWindow as MainWindow).viewModel.BoxScoreString = (Application.Current.MainWindow as MainWindow).viewModel.CreateBoxscore(1, false);
                (Application.Current.MainWindow as MainWindow).viewModel.OldBoxScoreString = (Application.Current.MainWindow as MainWindow).viewModel.BoxScoreString;
            }
            else
            {
                BoxScoreRTB.Visibility = Visibility.Visible;
                BrowserPanel.Visibility = Visibility.Hidden;

                (Application.Current.MainWindow as MainWindow).viewModel.BoxScoreString = (Application.Current.MainWindow as MainWindow).viewModel.CreateBoxscore(1, false);
                (Application.Current.MainWindow as MainWindow).viewModel.OldBoxScoreString = (Application.Current.MainWindow as MainWindow).viewModel.BoxScoreString;
            }
        }

        /// <summary>
        /// This is the HTML counterpart. It writes BoxScoreStringHTML, so the text box content is
        /// left alone, and the markup reaches StatBrowser only through ViewModel_PropertyChanged.
        /// The output of CreateBoxscore(3, false) is cached in OldBoxScoreStringHTML.
        /// </summary>
        private void BoxscoreHTMLButton_Click(object sender, RoutedEventArgs e)
        {
            if ((Application.Current.MainWindow as MainWindow).viewModel.SavedStats == true)
            {
                BoxScoreRTB.Visibility = Visibility.Hidden;
                BrowserPanel.Visibility = Visibility.Visible;

                (Application.Current.MainWindow as MainWindow).viewModel.BoxScoreStringHTML = (Application.Current.MainWindow as MainWindow).viewModel.OldBoxScoreStringHTML;
            }
            else if ((Application.Current.MainWindow as MainWindow).viewModel.gamecomplete == true)
            {
                BoxScoreRTB.Visibility = Visibility.Hidden;
                BrowserPanel.Visibility = Visibility.Visible;

                (Application.Current.MainWindow as MainWindow).viewModel.BoxScoreStringHTML = (Application.Current.MainWindow as MainWindow).viewModel.CreateBoxscore(3, false);
                (Application.Current.MainWindow as MainWindow).viewModel.OldBoxScoreStringHTML = (Application.Current.MainWindow as MainWindow).viewModel.BoxScoreStringHTML;
            }
            else
            {
                BoxScoreRTB.Visibility = Visibility.Hidden;
                BrowserPanel.Visibility = Visibility.Visible;

                (Application.Current.MainWindow as MainWindow).viewModel.BoxScoreStringHTML = (Application.Current.MainWindow as MainWindow).viewModel.CreateBoxscore(3, false);
                (Application.Current.MainWindow as MainWindow).viewModel.OldBoxScoreStringHTML = (Application.Current.MainWindow as MainWindow).viewModel.BoxScoreStringHTML;
            }
        }
    }
}
