// Stand-in for the host's infrastructure interface assembly, which can't be had here: the presenter
// base class, the host's event arguments and the host log.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;

namespace LANNOLOR.Welrilio.Infrastructure.Interface
{
    public abstract class Presenter<TView>
    {
        private TView _view;

        public WorkItem WorkItem { get; set; }

        public TView View
        {
            get { return _view; }
            set
            {
                _view = value;
                OnViewSet();
            }
        }

        protected virtual void OnViewSet()
        {
        }

        public virtual void OnViewReady()
        {
        }

        public virtual void OnCloseView()
        {
        }

        /// <summary>
        /// Closes the window that shows the view.
        /// </summary>
        protected void CloseView()
        {
            Form window = ((Control)(object)View).FindForm();
            if (window != null)
                window.Close();
        }
    }

    public class EventArgs<TData> : EventArgs
    {
        public EventArgs(TData data)
        {
            Data = data;
        }

        public TData Data { get; }
    }

    public class StatusInfoEventArgs : EventArgs
    {
        public StatusInfoEventArgs(string msg)
        {
            Msg = msg;
        }

        public string Msg { get; }
    }

    public class DbViewOpEventArgs : EventArgs
    {
    }
}

namespace LANNOLOR.Welrilio.Infrastructure.Interface.Services
{
    /// <summary>
    /// The host's log: each line goes to the console and to whoever listens, the host's window.
    /// </summary>
    public static class HostLog
    {
        public static readonly List<string> Lines = new List<string>();

        public static event Action<string> Written;

        public static void Write(string line)
        {
            Console.WriteLine(line);
            Lines.Add(line);
            Written?.Invoke(line);
        }
    }
}
