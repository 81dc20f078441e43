/*
 * Keeps the undo and redo history for reversible editing commands in two stacks and exposes
 * bindable undo and redo commands. A new command is executed and pushed onto the undo stack, which
 * empties the redo stack. Undo pops a command, reverts it and pushes it onto the redo stack; redo
 * does the reverse. After each change, the list properties and the commands' enabled state are
 * announced again so bound views refresh.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Commands;
using CommonControlsLibrary.Helpers;

namespace VALMELIX.Controls
{
    public class UndoRedoManager : ViewModelBase
    {
        #region Fields
        private readonly Stack<IReversibleCommand> mUndoStack = new Stack<IReversibleCommand>();
        private readonly Stack<IReversibleCommand> mRedoStack = new Stack<IReversibleCommand>();
        #endregion
        #region Public properties
        /// <summary>
        /// The conversion runs on every read, so views see changes only after the property-change
        /// notices raised by the methods below.
        /// </summary>
        public ObservableCollection<IReversibleCommand> UndoList => mUndoStack.ToObservableCollection();
        public ObservableCollection<IReversibleCommand> RedoList => mRedoStack.ToObservableCollection();
        #endregion

        public Command UndoCommand { get; }
        public Command RedoCommand { get; }
        #region Public methods
        public UndoRedoManager()
        {
            // Each command is enabled only while its stack has entries. The notices after every
            // change make bound controls check this again.
            UndoCommand = new Command(UndoFunc, (o) => { return mUndoStack.Count > 0; });
            RedoCommand = new Command(RedoFunc, (o) => { return mRedoStack.Count > 0; });
        }
        public void Clear()
        {
            mUndoStack.Clear();
            mRedoStack.Clear();
            RaisePropertyChanged(nameof(UndoList));
            RaisePropertyChanged(nameof(RedoList));
            UndoCommand.RaiseCanExecuteChanged();
            RedoCommand.RaiseCanExecuteChanged();
        }

        public void ExecuteCommand(IReversibleCommand command)
        {
            // The command runs before it is recorded, so an exception here leaves both stacks
            // unchanged.
            command.Execute();           
            mUndoStack.Push(command);
            // A new edit discards the redo history, because those commands were recorded against a
            // state that no longer exists.
            mRedoStack.Clear();
            RaisePropertyChanged(nameof(UndoList));
            RaisePropertyChanged(nameof(RedoList));
            UndoCommand.RaiseCanExecuteChanged();
            RedoCommand.RaiseCanExecuteChanged();
        }

        public void Undo()
        {
            // On an empty stack nothing moves, but the notices are still raised.
            if (mUndoStack.Count > 0)
            {
                var command = mUndoStack.Pop();
                command.UnExecute();
                mRedoStack.Push(command);
            }
            RaisePropertyChanged(nameof(UndoList));
            RaisePropertyChanged(nameof(RedoList));
            UndoCommand.RaiseCanExecuteChanged();
            RedoCommand.RaiseCanExecuteChanged();
        }

        public void Redo()
        {
            if (mRedoStack.Count > 0)
            {
                var command = mRedoStack.Pop();
                command.Execute();
                mUndoStack.Push(command);
            }
            RaisePropertyChanged(nameof(UndoList));
            RaisePropertyChanged(nameof(RedoList));
            UndoCommand.RaiseCanExecuteChanged();
            RedoCommand.RaiseCanExecuteChanged();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// The command parameter is ignored; both bound commands simply forward to Undo or Redo.
        /// </summary>
        private void UndoFunc(object o = null)
        {
            Undo();
        }
        private void RedoFunc(object o = null)
        {
            Redo();
        }
        #endregion
    }
}
