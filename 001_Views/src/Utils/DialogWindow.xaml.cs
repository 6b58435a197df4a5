/*
 * Shows the application's dialogs in response to messenger messages and writes each outcome back
 * onto the message's view model. DialogHandler.Init creates the single handler, whose constructor
 * registers for open, file, error, warning and confirmation messages. Opening a dialog builds a
 * DialogWindow around the view model, then sizes or scales it and tracks IsOpened through
 * Win_Closing. It can also show a splash until the content first renders. That splash runs on its
 * own STA thread, and CreateProgressBar waits on s_event until the thread publishes its
 * dispatcher.
 */
using System;
using System.Windows.Media;
using System.Threading;
using System.Windows.Threading;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Messaging;
using ViewModels.Messages.Shared;
using Views.UserControls.Shared;
using Views.Windows;
using Common.Enums;
using ViewModels.Shared;
using Microsoft.Win32;
using Common.Messages;

namespace Views.Utils
{
    /// <summary>
    /// A FrameworkElement holding at most one Visual, which it reports to WPF through the
    /// visual-child overrides so that layout and rendering reach it.
    /// </summary>
    public class VisualWrapper : FrameworkElement
    {
        private Visual _child;
        public Visual Child
        {
            get { return _child; }
            // The old child is detached before the new one is attached, so the wrapper never has
            // two visual children. Assigning null only detaches.
            set
            {
                if (_child != null)
                    RemoveVisualChild(_child);

                _child = value;

                if (_child != null)
                    AddVisualChild(_child);
            }
        }

        /// <summary>
        /// Only index 0 exists, and only while a child is set; any other index throws, which
        /// matches VisualChildrenCount.
        /// </summary>
        protected override Visual GetVisualChild(int index)
        {
            if (_child != null && index == 0)
                return _child;

            throw new ArgumentOutOfRangeException("index");
        }

        protected override int VisualChildrenCount
        {
            get { return _child == null ? 0 : 1; }
        }
    }

    public partial class DialogWindow : Window
    {
        public DialogWindow()
        {
            InitializeComponent();
        }
    }

    public class DialogHandler
    {
        private static DialogHandler Handler = null;
        /// <summary>
        /// Starts unsignaled. The splash thread sets it once s_splashDispatcher is assigned, and it
        /// auto-resets so each CreateProgressBar call waits for its own thread.
        /// </summary>
        private static AutoResetEvent s_event = new AutoResetEvent(false);
        /// <summary>
        /// The dispatcher of the splash thread that was started last, handed over with s_event.
        /// OpenDialog keeps it in the splash's Tag, so the splash thread ends once it is not shown.
        /// </summary>
        private static Dispatcher s_splashDispatcher;

        /// <summary>
        /// Private, so Init is the only way to build the handler. Each handler runs on the thread
        /// that sends the message.
        /// </summary>
        private DialogHandler()
        {
            ServiceLocator.Current.GetInstance<IMessenger>().Register<OnOpenDialogMessage>(
               this,
               (x) => OpenDialog(x)
           );

            ServiceLocator.Current.GetInstance<IMessenger>().Register<OnOpenFileDialogMessage>(
               this,
               (x) => OpenFileDialog(x)
           );

            ServiceLocator.Current.GetInstance<IMessenger>().Register<OnErrorDialogMessage>(
               this,
               (x) => ErrorDialog(x)
           );

            ServiceLocator.Current.GetInstance<IMessenger>().Register<OnWarningDialogMessage>(
               this,
               (x) => WarningDialog(x)
           );

            ServiceLocator.Current.GetInstance<IMessenger>().Register<OnConfirmationDialogMessage>(
               this,
               (x) => ConfirmationDialog(x)
           );
        }

        private void ConfirmationDialog(OnConfirmationDialogMessage message)
        {
            MessageBoxButton button = message.HasCancel ? MessageBoxButton.YesNoCancel : MessageBoxButton.YesNo;
            MessageBoxResult result = PopUpWindow.Show(message.Parent, message.Message, Common.Language.LanguageProvider.Get("Warning"), button, MessageBoxImage.Warning);

            // Yes maps to Yes and No maps to No; any other result, such as Cancel, becomes Cancel.
            if (result == MessageBoxResult.Yes)
            {
                message.ViewModel.DialogResult = Common.Enums.DialogResult.Yes;
            }
            else if (result == MessageBoxResult.No)
            {
                message.ViewModel.DialogResult = Common.Enums.DialogResult.No;
            }
            else
            {
                message.ViewModel.DialogResult = Common.Enums.DialogResult.Cancel;
            }
        }

        private void ErrorDialog(OnErrorDialogMessage message)
        {
            PopUpWindow.Show(message.Parent, message.Error, Common.Language.LanguageProvider.Get("Error"), MessageBoxButton.OK, MessageBoxImage.Error);
        }

        private void WarningDialog(OnWarningDialogMessage message)
        {
            PopUpWindow.Show(message.Parent, message.Error, Common.Language.LanguageProvider.Get("Warning"), MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        private void OpenFileDialog(OnOpenFileDialogMessage message)
        {
            bool? dlgResult;

            // Any type other than Open shows a save dialog, prefilled with message.FileName.
            if (message.FileDialogType == FileDialogType.Open)
            {
                var dlg = new OpenFileDialog();
                if (message.Filter != null)
                    dlg.Filter = message.Filter;

                dlgResult = dlg.ShowDialog();

                if (dlgResult == true)
                {
                    message.ViewModel.DialogFileName = dlg.FileName;
                }
            }
            else
            {
                var dlg = new SaveFileDialog();
                dlg.FileName = message.FileName;

                if (message.Filter != null)
                    dlg.Filter = message.Filter;

                dlgResult = dlg.ShowDialog();

                if (dlgResult == true)
                {
                    message.ViewModel.DialogFileName = dlg.FileName;
                }
            }

            // A false or null result, such as a cancelled dialog, is reported as No, and
            // DialogFileName is left unchanged.
            if (dlgResult == true)
            {
                message.ViewModel.DialogResult = Common.Enums.DialogResult.Yes;
            }
            else
            {
                message.ViewModel.DialogResult = Common.Enums.DialogResult.No;
            }
        }

        private void OpenDialog(OnOpenDialogMessage message)
        {
            // When multiple opens are not allowed, a view model already marked IsOpened makes the
            // message do nothing.
            if (!message.CanOpenMultipleTimes)
            {
                if (message.ViewModel.IsOpened) //don't open multiple time if not indicate to do so
                    return;
            }

            DialogWindow window = new DialogWindow();

            if (!message.CanResize)
            {
                window.ResizeMode = ResizeMode.NoResize;
            }

            window.DataContext = message.ViewModel;

            if (message.Parent != null)
            {
                window.Owner = message.Parent;
            }

            // A value of -1 in either dimension means the window sizes to its content. Otherwise
            // the window starts at the minimum size and the content is scaled down to fit. For
            // example, Width 1000, Height 800, MinWidth 800 and MinHeight 600 give a scale of 0.8
            // by 0.75.
            if (message.ViewModel.Width == -1 || message.ViewModel.Height == -1)
            {
                window.SizeToContent = SizeToContent.WidthAndHeight;
            }
            else
            {
                window.MinWidth = message.ViewModel.MinWidth;
                window.Width = message.ViewModel.MinWidth;
                window.MinHeight = message.ViewModel.MinHeight;
                window.Height = message.ViewModel.MinHeight;

                window.ContentPresenter.LayoutTransform = new ScaleTransform(window.Width / message.ViewModel.Width, window.Height / message.ViewModel.Height);
            }

            // OneWay keeps the window title in step with the view model's Title as it changes.
            Binding titleBinding = new Binding("Title");
            titleBinding.Source = message.ViewModel;
            titleBinding.Mode = BindingMode.OneWay;
            titleBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            BindingOperations.SetBinding(window, Window.TitleProperty, titleBinding);

            // Set before the window is shown, so a second message for the same view model is
            // refused while this window is open; Win_Closing clears it.
            message.ViewModel.IsOpened = true;

            // CloseAction is attached before Win_Closing, so it runs first and any cancel it sets
            // is seen there.
            if (message.CloseAction != null)
            {
                window.Closing += message.CloseAction;
            }
            window.Closing += Win_Closing;

            if (message.ShowLoading)
            {
                // CreateProgressBar blocks until the splash thread has stored its dispatcher, so
                // the Tag on the next line gets that thread's dispatcher.
                window.Splashscreen.Child = CreateProgressBar(window.MinWidth, window.MinHeight);
                window.Splashscreen.Tag = s_splashDispatcher;
                window.ContentPresenter.Visibility = Visibility.Collapsed;
                window.Splashscreen.Visibility = Visibility.Visible;

                // After the first render, the handler hides the splash, shows the content and ends
                // the splash thread.
                window.ContentRendered += Win_ContentRendered;
            }
            else
            {
                window.ContentPresenter.Visibility = Visibility.Visible;
                window.Splashscreen.Visibility = Visibility.Collapsed;
            }

            //inner window is loaded
            message.ViewModel.Load(window);

            // ShowDialog blocks this handler, and so the sender, until the window closes; Show
            // returns at once.
            if (message.IsModal)
            {
                window.ShowDialog();
            }
            else
            {
                window.Show();
            }
        }

        void Win_ContentRendered(object sender, EventArgs e)
        {
            // The cast relies on this handler being attached only to DialogWindow instances, as
            // OpenDialog does.
            DialogWindow win = sender as DialogWindow;
            win.ContentPresenter.Visibility = Visibility.Visible;
            win.Splashscreen.Visibility = Visibility.Collapsed;

            // The splash is not shown again, so its dispatcher is shut down and its thread ends.
            ((Dispatcher)win.Splashscreen.Tag).InvokeShutdown();
        }

        void Win_Closing(object sender, CancelEventArgs e)
        {
            // Windows whose DataContext is not an IHandleWindow are left alone, and their close
            // goes ahead.
            if (!(sender is Window))
                return;

            object viewModel = (sender as Window).DataContext;

            if (!(viewModel is IHandleWindow))
                return;

            // When CanBeClosed is false, the close is vetoed and the window stays marked as
            // opened.
            if (!((IHandleWindow)viewModel).CanBeClosed)
                e.Cancel = true;

            // A window whose close is cancelled, here or by the CloseAction, stays opened.
            if (!e.Cancel)
                ((IHandleWindow)viewModel).IsOpened = false;
        }

        public static void Init()
        {
            // Later calls keep the first handler, so each message is handled once.
            if (Handler == null)
                Handler = new DialogHandler();
        }

        /// <summary>
        /// Returns a HostVisual whose content lives on a new splash thread, while the calling
        /// thread waits on s_event until that thread is ready.
        /// </summary>
        private HostVisual CreateProgressBar(double width, double height)
        {
            HostVisual host = new HostVisual();

            // Spawn a worker thread.
            Thread thread = new Thread(new ParameterizedThreadStart(x => ProgressBarWorkerThread(host, width, height))); //have to be STA for dispatcher
            // The thread is a background thread, so a splash dispatcher that is still running does
            // not keep the process alive.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            // The argument passed here is ignored; the lambda captures host directly.
            thread.Start(host);

            // Wait till it's ready
            s_event.WaitOne();

            // Return the host visual
            return host;
        }

        /// <summary>
        /// Runs on the splash thread. It links the host to a presentation source, publishes this
        /// thread's dispatcher and builds the splash content. It then processes messages until
        /// InvokeShutdown from Win_ContentRendered ends Dispatcher.Run.
        /// </summary>
        private void ProgressBarWorkerThread(object arg, double width, double height)
        {
            // Create and install a new presentation source
            VisualTargetPresentationSource source = new VisualTargetPresentationSource((HostVisual)arg);
            // Must be stored before s_event.Set, because the waiting thread reads it as soon as it
            // wakes.
            s_splashDispatcher = Dispatcher.CurrentDispatcher;

            // Tell the main thread
            s_event.Set();

            // Create a VisualTarget and set its root
            source.RootVisual = CreateMediaElement(width, height);

            // Start a dispatcher.
            Dispatcher.Run();
        }

        /// <summary>
        /// Runs on the splash thread, so the SplashScreen belongs to that thread's dispatcher. Its
        /// size is the dialog's minimum size passed in.
        /// </summary>
        private FrameworkElement CreateMediaElement(double width, double height)
        {
            Views.UserControls.Shared.SplashScreen element = new Views.UserControls.Shared.SplashScreen();

            // BeginInit and EndInit group the size settings into one initialization.
            element.BeginInit();
            element.Width = width;
            element.Height = height;
            element.EndInit();

            return element;
        }
    }
}
