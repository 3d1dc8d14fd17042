/*
 * Checks that RelayCommand raises CanExecuteChanged only on a real change of CanExecute, and that
 * the settings navigate command stops following view-model changes once its hook is cleared.
 */
using Xunit;

namespace App.Tests
{
    public class CommandStateTests
    {
        [Fact]
        public void CanExecuteNotifiesOnlyOnARealChange()
        {
            var command = new RelayCommand(() => { });
            int raised = 0;
            command.CanExecuteChanged += (sender, e) => raised++;

            // Setting false twice should raise once, because only the first assignment changes the
            // value.
            command.CanExecute = false;
            command.CanExecute = false;

            Assert.Equal(1, raised);
            Assert.False(((System.Windows.Input.ICommand)command).CanExecute(null));
        }

        [Fact]
        public void SettingsNavigateCommandFollowsTheViewModelsChanges()
        {
            var viewModel = SettingsViewModel.GetInstance();
            var command = viewModel.NavigateCommand;
            int raised = 0;
            command.CanExecuteChanged += (sender, e) => raised++;

            viewModel.AddLeadingIndex = !viewModel.AddLeadingIndex;
            // Clearing the hook detaches the command, so the second toggle raises nothing.
            command.UpdateCanExecuteOnPropertyChanged = null;
            viewModel.AddLeadingIndex = !viewModel.AddLeadingIndex;

            Assert.Equal(1, raised);
        }
    }
}
