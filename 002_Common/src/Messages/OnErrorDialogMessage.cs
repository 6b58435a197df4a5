/*
 * MVVM Light message that carries an error text and an optional owner window, which is null when
 * none is given; ToString returns the text.
 */
using GalaSoft.MvvmLight.Messaging;
using System.Windows;

namespace Common.Messages
{
    public class OnErrorDialogMessage : MessageBase
    {
        public string Error { get; }
        public Window Parent { get; }

        public OnErrorDialogMessage(string error, Window parent = null)
        {
            Error = error;
            Parent = parent;
        }

        public override string ToString() => Error;
    }
}
