/*
 * MVVM Light message that carries the view model to show in a dialog window, together with its
 * window options: owner, modality, resizing, whether it may be open more than once, whether a
 * loading view is shown, and a handler for closing.
 */
using System.ComponentModel;
using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using ViewModels.Shared;

namespace ViewModels.Messages.Shared
{
    /// <summary>
    /// MVVM Light message asking for a dialog window that shows ViewModel. CloseAction, when set,
    /// runs as the window closes.
    /// </summary>
    public class OnOpenDialogMessage : MessageBase
    {
        public IHandleWindow ViewModel { get; }
        public Window Parent { get; }
        public bool IsModal { get; }
        public bool CanResize { get; }
        public bool CanOpenMultipleTimes { get; }
        public bool ShowLoading { get; }
        public CancelEventHandler CloseAction { get; }

        /// <summary>
        /// By default the dialog has no owner, is modal and resizable, may open only once, shows no
        /// loading view and has no close handler.
        /// </summary>
        public OnOpenDialogMessage(IHandleWindow viewModel, Window parent = null, bool isModal = true, bool canResize = true, bool canOpenMultipleTimes = false, bool showLoading = false, CancelEventHandler closeAction = null)
        {
            ViewModel = viewModel;
            Parent = parent;
            IsModal = isModal;
            CanResize = canResize;
            CanOpenMultipleTimes = canOpenMultipleTimes;
            ShowLoading = showLoading;
            CloseAction = closeAction;
        }
    }
}
