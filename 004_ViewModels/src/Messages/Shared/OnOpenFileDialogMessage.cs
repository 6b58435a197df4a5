using Common.Enums;
using GalaSoft.MvvmLight.Messaging;
using ViewModels.Shared;

namespace ViewModels.Messages.Shared
{
    /// <summary>
    /// MVVM Light message asking for an open or save file dialog. The chosen file and the answer
    /// are written back to ViewModel.
    /// </summary>
    public class OnOpenFileDialogMessage : MessageBase
    {
        public IHandleValidationDialog ViewModel { get; }
        public FileDialogType FileDialogType { get; }
        public string Filter { get; }
        public string FileName { get; }

        public OnOpenFileDialogMessage(IHandleValidationDialog viewModel, FileDialogType fileDialogType, string filter = null, string fileName = null)
        {
            ViewModel = viewModel;
            FileDialogType = fileDialogType;
            Filter = filter;
            FileName = fileName;
        }
    }
}
