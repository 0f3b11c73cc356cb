using System.Collections;
using System.Collections.Generic;

namespace welviZo.Abstracts
{
    /// <summary>
    /// A list that reports its changes: Add and Remove raise OnAction for the item; Clear raises
    /// BeforeAction before the list is emptied (a handler may cancel it) and no per-item Remove.
    /// </summary>
    public class Events<T> : IEnumerable<T>
    {
        public enum ListAction
        {
            Add,
            Remove,
            Clear
        }

        public class ActionEventArgs
        {
            public ListAction Action;
            public T Item;
        }

        public delegate void ActionHandler(Events<T> sender, ActionEventArgs e);

        public delegate void BeforeActionHandler(Events<T> sender, ActionEventArgs e, ref bool cancel);

        public event ActionHandler OnAction;
        public event BeforeActionHandler BeforeAction;

        private readonly List<T> items = new List<T>();

        public int Count
        {
            get { return items.Count; }
        }

        public void Add(T item)
        {
            if (Raise(ListAction.Add, item))
                return;
            items.Add(item);
            OnAction?.Invoke(this, new ActionEventArgs { Action = ListAction.Add, Item = item });
        }

        public bool Remove(T item)
        {
            if (Raise(ListAction.Remove, item) || !items.Remove(item))
                return false;
            OnAction?.Invoke(this, new ActionEventArgs { Action = ListAction.Remove, Item = item });
            return true;
        }

        public void Clear()
        {
            if (Raise(ListAction.Clear, default(T)))
                return;
            items.Clear();
            OnAction?.Invoke(this, new ActionEventArgs { Action = ListAction.Clear });
        }

        /// <summary>
        /// Raises BeforeAction and tells whether a handler cancelled the change.
        /// </summary>
        private bool Raise(ListAction action, T item)
        {
            var cancel = false;
            BeforeAction?.Invoke(this, new ActionEventArgs { Action = action, Item = item }, ref cancel);
            return cancel;
        }

        /// <summary>
        /// Enumerates a copy, so handlers may change the list while it is walked.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return new List<T>(items).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
