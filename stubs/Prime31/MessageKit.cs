// Stand-in for Prime31's MessageKit (Prime31.MessageKit): observers by int message code, plain and with one argument
// (a separate table per argument type); only what the project calls. Posting works on a copy, so observers may remove themselves.
using System;
using System.Collections.Generic;

namespace Prime31.MessageKit
{
    public static class MessageKit
    {
        static readonly Dictionary<int, List<Action>> observers = new Dictionary<int, List<Action>>();

        public static void addObserver(int messageType, Action handler)
        {
            lock (observers)
            {
                List<Action> list;
                if (!observers.TryGetValue(messageType, out list)) observers[messageType] = list = new List<Action>();
                if (!list.Contains(handler)) list.Add(handler);
            }
        }

        public static void removeObserver(int messageType, Action handler)
        {
            lock (observers)
            {
                List<Action> list;
                if (observers.TryGetValue(messageType, out list)) list.Remove(handler);
            }
        }

        public static void post(int messageType)
        {
            Action[] copy;
            lock (observers)
            {
                List<Action> list;
                if (!observers.TryGetValue(messageType, out list)) return;
                copy = list.ToArray();
            }
            foreach (Action handler in copy) handler();
        }
    }

    public static class MessageKit<T>
    {
        static readonly Dictionary<int, List<Action<T>>> observers = new Dictionary<int, List<Action<T>>>();

        public static void addObserver(int messageType, Action<T> handler)
        {
            lock (observers)
            {
                List<Action<T>> list;
                if (!observers.TryGetValue(messageType, out list)) observers[messageType] = list = new List<Action<T>>();
                if (!list.Contains(handler)) list.Add(handler);
            }
        }

        public static void removeObserver(int messageType, Action<T> handler)
        {
            lock (observers)
            {
                List<Action<T>> list;
                if (observers.TryGetValue(messageType, out list)) list.Remove(handler);
            }
        }

        public static void post(int messageType, T param)
        {
            Action<T>[] copy;
            lock (observers)
            {
                List<Action<T>> list;
                if (!observers.TryGetValue(messageType, out list)) return;
                copy = list.ToArray();
            }
            foreach (Action<T> handler in copy) handler(param);
        }
    }
}
