/*
 * List<T> that re-implements the non-generic IList, so code that adds items through IList, such as
 * a XAML loader, fills a typed list. Every object argument is cast to T, so a value of another
 * type throws InvalidCastException. Add(object) is public and virtual, asserts a non-null value in
 * debug builds, and returns the new item's index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;

namespace WelteRio.Player.Platform
{
    public class XamlCollection<T> : List<T>, IList
        where T : class
    {
        public virtual int Add(object value)
        {
            Debug.Assert(value != null);
            base.Add((T)value);
            // The item was appended, so its index is Count − 1.
            return Count - 1;
        }

        bool IList.Contains(object value)
        {
            return Contains((T)value);
        }

        void IList.Clear()
        {
            Clear();
        }

        int IList.IndexOf(object value)
        {
            return IndexOf((T)value);
        }

        void IList.Insert(int index, object value)
        {
            Insert(index, (T)value);
        }

        void IList.Remove(object value)
        {
            Remove((T)value);
        }

        void IList.RemoveAt(int index)
        {
            RemoveAt(index);
        }

        object IList.this[int index]
        {
            get { return this[index]; }
            // The setter casts like Add, but it has no null assertion.
            set { this[index] = (T)value; }
        }

        bool IList.IsReadOnly
        {
            get { return false; }
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }
    }
}
