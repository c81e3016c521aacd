/*
 * Backs the dialog for creating a season, reading and writing state on the main window's view
 * model through Application.Current.MainWindow. Leaving the year box imports that year's data and
 * turns options on or off depending on which data files exist. Picking replay type 3 loads team
 * names and builds the team list for the proposed season. OK sets DialogResult true only once the
 * required fields are filled and, in as-played mode, a replay scope is chosen.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.IO;

namespace scoreboard_2019
{
    /// <summary>
    /// Interaction logic for CreateSeasonWindow.xaml
    /// </summary>
    public partial class CreateSeasonWindow : Window
    {
        
        /// <summary>
        /// Clears the replay type on the shared statistics each time the dialog is created, so an
        /// earlier choice is not carried over.
        /// </summary>
        public CreateSeasonWindow()
        {
            InitializeComponent();
            (System.Windows.Application.Current.MainWindow as MainWindow).viewModel.Statistics.ReplayType = "";                                  
        }

        private void BtnDialogOk_Click(object sender, RoutedEventArgs e)
        {
            // The file name and year text must both be non-empty; when the view model's AsPlayed
            // flag is set, a scope must be picked as well, and replay type 3 also needs a team, as
            // its message states.
            if (FileNameTextBox.Text != "" && integerTextBox.Text != "")
            {
                if ((System.Windows.Application.Current.MainWindow as MainWindow).viewModel.Statistics.AsPlayed == true && ReplayType.SelectedIndex == 3)
                {
                    if (ReplayTeamType.SelectedIndex != -1)
                    {
                        DialogResult = true;
                    }
                    else
                    {
                        MessageBox.Show("You have chosen a single team replay and therefore must choose a team to replay.", "Missing Replay Team", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else if((System.Windows.Application.Current.MainWindow as MainWindow).viewModel.Statistics.AsPlayed == false)
                {
                    DialogResult = true;
                } else if(ReplayType.SelectedIndex != -1)
                {
                    DialogResult = true;
                }
                else
                {
                    MessageBox.Show("Please choose AL, NL or Both.", "Missing Replay Scope", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                if ((System.Windows.Application.Current.MainWindow as MainWindow).viewModel.Statistics.AsPlayed == false)                
                    MessageBox.Show("You must reference a year to create, provide a valid filename for saved data and choose your replay type before continuing.", "Missing Data", MessageBoxButton.OK, MessageBoxImage.Error);                
            }
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // The as-played options are usable only while the box is ticked.
            if (AsPlayed.IsChecked.Value == true)
            {
                StartingPitchers.IsEnabled = true;
                ReplayType.IsEnabled = true;                
            }
            else
            {
                StartingPitchers.IsEnabled = false;
                ReplayType.IsEnabled = false;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // All four optional controls start disabled until a year is entered and checked.
            AsPlayed.IsEnabled = false;
            StartingPitchers.IsEnabled = false;
            TrackHits.IsEnabled = false;            
            ReplayType.IsEnabled = false;
        }

        /// <summary>
        /// Teams is emptied before being built for the typed year and emptied again at the end, so
        /// the handler always leaves the list empty.
        /// </summary>
        private void IntegerTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            (System.Windows.Application.Current.MainWindow as MainWindow).viewModel.Statistics.Teams.Clear();
            (System.Windows.Application.Current.MainWindow as MainWindow).viewModel.Statistics.CreateTeams(integerTextBox.Text, (System.Windows.Application.Current.MainWindow as MainWindow).viewModel);
            // The year text is passed as both ImportFile arguments; a failed import clears the
            // year and disables OK, so a valid year must be entered again.
            if ((System.Windows.Application.Current.MainWindow as MainWindow).viewModel.ImportFile(integerTextBox.Text, integerTextBox.Text) == true)
            {
                this.btnDialogOk.IsEnabled = true;
            }
            else
            {
                integerTextBox.Text = ""; this.btnDialogOk.IsEnabled = false;
            }
            // The as-played option needs a game log named GL<year>.txt in the data path.
            if (System.IO.File.Exists((System.Windows.Application.Current.MainWindow as MainWindow).viewModel.DataPath + "/GL" + integerTextBox.Text + ".txt"))
            {
                AsPlayed.IsEnabled = true;
            }
            else
            {
                AsPlayed.IsEnabled = false;
                ReplayType.IsEnabled = false;
            }

            // Hit tracking is enabled only if the statistics report valid Retrosheet at-bats for
            // that year.
            if ((System.Windows.Application.Current.MainWindow as MainWindow).viewModel.Statistics.ValidRetrosheetAtBats(integerTextBox.Text, (System.Windows.Application.Current.MainWindow as MainWindow).viewModel) == true)
            {
                this.TrackHits.IsEnabled = true;
            }
            else
            {
                this.TrackHits.IsEnabled = false;
            }

            (System.Windows.Application.Current.MainWindow as MainWindow).viewModel.Statistics.Teams.Clear();
      }

        private void ReplayType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 3 is the single-team replay; it needs team names, so the team picker is
            // enabled and the team list is built.
            if (ReplayType.SelectedIndex == 3)
            {
                ReplayTeamType.IsEnabled = true;

                // The || short-circuits, so CurrentNames.csv is imported only when it is not
                // already in the data path; teams are built for the view model's proposed season,
                // not the typed year text.
                if (System.IO.File.Exists((System.Windows.Application.Current.MainWindow as MainWindow).viewModel.DataPath + "/CurrentNames.csv")  || (System.Windows.Application.Current.MainWindow as MainWindow).viewModel.ImportFile("CurrentNames.csv","") == true)
                {
                    
                    (System.Windows.Application.Current.MainWindow as MainWindow).viewModel.Statistics.CreateTeams((System.Windows.Application.Current.MainWindow as MainWindow).viewModel.ProposedSeason, (System.Windows.Application.Current.MainWindow as MainWindow).viewModel);                   
                }
                else
                {
                    MessageBox.Show("Could not find currentnames.csv in your data path.  Please confirm you have downloaded this file from retrosheet.org.", "File Missing Error", MessageBoxButton.OK, MessageBoxImage.Error);
                }                
            }
            else
            {
                // Leaving single-team mode clears the chosen team before disabling the picker, so
                // a stale selection is not kept.
                ReplayTeamType.SelectedValue = null;
                ReplayTeamType.IsEnabled = false;
            }
        }
    }
}
