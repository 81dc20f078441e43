// Stand-in for WPF's WindowsBase (tests only): the types and members that the configuration model reaches on Linux
using System;
using System.Reflection;

namespace System.Windows
{
    /// <summary>WPF's weak event manager, as ApplicationViewModelBase subscribes: here a plain subscription</summary>
    public class WeakEventManager<TEventSource, TEventArgs> where TEventArgs : EventArgs
    {
        public static void AddHandler(TEventSource source, string eventName, EventHandler<TEventArgs> handler)
        {
            EventInfo info = typeof(TEventSource).GetEvent(eventName);
            info.AddEventHandler(source, handler);
        }

        public static void RemoveHandler(TEventSource source, string eventName, EventHandler<TEventArgs> handler)
        {
            typeof(TEventSource).GetEvent(eventName).RemoveEventHandler(source, handler);
        }
    }
}
