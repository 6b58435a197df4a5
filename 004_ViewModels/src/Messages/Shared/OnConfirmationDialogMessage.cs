using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using ViewModels.Shared;

namespace ViewModels.Messages.Shared
{
    /// <summary>
    /// MVVM Light message asking a yes or no question, with Cancel too when HasCancel is set. The
    /// answer is written back to ViewModel.
    /// </summary>
    public class OnConfirmationDialogMessage : MessageBase
    {
        public IHandleValidationDialog ViewModel { get; }
        public string Message { get; }
        public Window Parent { get; }
        public bool HasCancel { get; }

        public OnConfirmationDialogMessage(IHandleValidationDialog viewModel, string message, Window parent = null, bool hasCancel = false)
        {
            ViewModel = viewModel;
            Message = message;
            Parent = parent;
            HasCancel = hasCancel;
        }
    }
}
