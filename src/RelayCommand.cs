using System;
using System.ComponentModel;
using System.Windows.Input;

namespace App
{
    /// <summary>
    /// Handles the RelayCommand.ParameterChanged event.
    /// </summary>
    public delegate void CommandParameterChangedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Implmentation of ICommand that can delegate calls to resolvable methods.
    /// </summary>
    public sealed class RelayCommand : ICommand
    {
        /// <summary>
        /// Occurs when changes occur that affect whether or not the command should execute.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// This event is raised when an execution is pending. Use it to store away important parameters in
        /// prior to execution and then execute with custom code in the handlers.
        /// </summary>
        public event CommandExecutingEventHandler Executing;

        /// <summary>
        /// This event is raised after an execution is completed.
        /// </summary>
        public event CommandExecutedEventHandler Executed;

        /// <summary>
        /// This event is raised when the Parameter property is set.
        /// </summary>
        public event CommandParameterChangedEventHandler ParameterChanged;

        /// <summary>
        /// The action to execute (either this or ExecuteWithParameter must be set)
        /// </summary>
        protected Action ExecuteAction;

        /// <summary>
        /// The action to execute (either this or ExecuteAction must be set)
        /// </summary>
        protected Action<object> ExecuteWithParameter;

        /// <summary>
        /// If this command is active (true) then it can be executed.
        /// </summary>
        private bool _canExecute;

        private object _parameter;

        private INotifyPropertyChanged _updateCanExecuteSource;

        /// <summary>
        /// Allows the canExecute to be set from external classes.
        /// </summary>
        public bool CanExecute
        {
            get { return _canExecute; }
            set
            {
                // The event fires only on a real change, so setting the same value twice notifies
                // once.
                if (_canExecute != value)
                {
                    _canExecute = value;

                    // Copying to a local first means a handler removed on another thread cannot
                    // null the delegate between the check and the call.
                    var changed = CanExecuteChanged;
                    if (changed != null)
                    {
                        changed(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// For support of the passing of params. 
        /// </summary>
        public object Parameter
        {
            get { return _parameter; }
            set
            {
                // Unlike CanExecute, this raises ParameterChanged on every set, even for the same
                // value. RunCommand never reads this property; it uses its own argument.
                _parameter = value;

                var parameterChanged = ParameterChanged;
                if (parameterChanged != null)
                {
                    parameterChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// While set, each PropertyChanged of this source raises CanExecuteChanged.
        /// </summary>
        public INotifyPropertyChanged UpdateCanExecuteOnPropertyChanged
        {
            get { return _updateCanExecuteSource; }
            set
            {
                if (_updateCanExecuteSource != null)
                {
                    _updateCanExecuteSource.PropertyChanged -= OnSourcePropertyChanged;
                }

                _updateCanExecuteSource = value;

                if (_updateCanExecuteSource != null)
                {
                    _updateCanExecuteSource.PropertyChanged += OnSourcePropertyChanged;
                }
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="action"></param>
        public RelayCommand(Action action, bool canExecute = true)
        {
            ExecuteAction = action;
            _canExecute = canExecute;
        }

        /// <summary>
        /// Handle parameter-based call.
        /// </summary>
        /// <param name="action"></param>
        public RelayCommand(Action<object> action, bool canExecute = true)
        {
            ExecuteWithParameter = action;
            _canExecute = canExecute;
        }

        /// <summary>
        /// Executes the Command.
        /// </summary>
        public void RunCommand(object param)
        {
            // The starting Cancel value comes from stored data. Executing handlers may change it,
            // and only its value after they return decides whether the action runs.
            var args = new CancelCommandEventArgs { Parameter = param, Cancel = ResourceData.ReadInt32(1416) != 0 };

            RaiseExecuting(args);

            // A cancelled run skips both the action and the Executed event.
            if (args.Cancel) return;

            // Execute the action
            InvokeExecute(param);

            // Raise executed against this command.
            var e = new CommandEventArgs() { Parameter = param };

            RaiseExecuted(e);
        }

        /// <summary>
        /// Executes ExecuteAction or ExecuteWithParameter as appropriate.
        /// </summary>
        protected void InvokeExecute(object param)
        {
            // Each constructor sets only one delegate, so the parameterless branch runs only for
            // the Action overload. If neither delegate is set, nothing runs but Executed is still
            // raised.
            if (ExecuteAction != null)
            {
                ExecuteAction();
                return;
            }

            ExecuteWithParameter?.Invoke(param);
        }

        /// <summary>
        /// Send notification of the execution.
        /// </summary>
        protected void RaiseExecuted(CommandEventArgs e)
        {
            Executed?.Invoke(this, e);
        }

        /// <summary>
        /// Invoked to determine what parameters are being passed in. Allows you to store away relevant parameters.
        /// </summary>
        protected void RaiseExecuting(CancelCommandEventArgs e)
        {
            Executing?.Invoke(this, e);
        }

        private void OnSourcePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var changed = CanExecuteChanged;
            if (changed != null)
            {
                changed(this, EventArgs.Empty);
            }
        }

        #region ICommand Members

        /// <summary>
        /// Just proxies the CanExecute on the private delegate.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        bool ICommand.CanExecute(object param)
        {
            // The argument is ignored; the answer depends only on the CanExecute property.
            return _canExecute;
        }

        /// <summary>
        /// Just proxies the Execute on the private delegate.
        /// </summary>
        /// <param name="param"></param>
        void ICommand.Execute(object param)
        {
            // WPF calls this, and it has the same effect as calling RunCommand directly.
            RunCommand(param);
        }

        #endregion
    }
}
