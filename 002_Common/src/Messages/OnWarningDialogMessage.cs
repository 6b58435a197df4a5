/*
 * MVVM Light message that carries warning text in its Error property and an optional owner window;
 * ToString returns that text.
 */
using GalaSoft.MvvmLight.Messaging;
using System.Windows;

namespace Common.Messages
{
    public class OnWarningDialogMessage : MessageBase
    {
        public string Error { get; }
        public Window Parent { get; }

        public OnWarningDialogMessage(string error, Window parent = null)
        {
            Error = error;
            Parent = parent;
        }

        public override string ToString() => Error;
    }
}
