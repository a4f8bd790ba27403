/*
 * Wraps List<T> so that adding, inserting, overwriting by index, removing and clearing raise
 * events after the underlying list has changed. Each member is hidden with new rather than
 * overridden, so the events fire only when the call is made through a variable typed as MyList<T>.
 * Calls through List<T> or IList<T> change the list without raising anything. Added and removed
 * items reach handlers as a fresh List<T>, while clearing raises OnCleared with null event data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LorviTra.CustomControls
{
    public class MyList<T> : List<T>
    {
        public  event EventHandler<List<T>> OnAdded;
        public new void Add(T item)
        {
            base.Add(item);
            // Handlers get a new one-element list, so changing it does not touch this list.
            OnAdded?.Invoke(this, new List<T>( new T[] {item}));
        }
        public new void AddRange(IEnumerable<T> items)
        {
            var added = items.ToList();
            base.AddRange(added);
            // The items are enumerated once, so the event reports the same items that were added.
            OnAdded?.Invoke(this, added);
        }

        public new void Insert(int index,T item)
        {
            base.Insert(index,item);
            OnAdded?.Invoke(this, new List<T>(new T[] { item }));
        }
        public new void InsertRange(int index,IEnumerable<T> items)
        {
            var inserted = items.ToList();
            base.InsertRange(index,inserted);
            OnAdded?.Invoke(this, inserted);
        }

        public event EventHandler OnCleared;
        public new void Clear()
        {
            base.Clear();
            OnCleared?.Invoke(this,null);
        }

        public event EventHandler<MyListUpdateEventArg<T>> OnUpdated;
       
        public new T this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                // The old value is read before the write so the event carries the index, the old
                // value and the new one; reading through the getter raises nothing.
                var oldValue = base[index];
                base[index]=value;
                OnUpdated?.Invoke(this, new MyListUpdateEventArg<T>(index,oldValue,value));
            }
        }

        public event EventHandler<List<T>> OnRemoved;
        public new bool Remove(T item)
        {
            bool isRemove = base.Remove(item);
            // List.Remove deletes only the first equal item, and the event is raised only when
            // that happened.
            if (isRemove)
                OnRemoved?.Invoke(this, new List<T>(new T[] { item }));
            return isRemove;
        }
        public new int RemoveAll(Predicate<T> match)
        {
            // Matches are collected before removal, since they are gone afterwards; OnRemoved is
            // raised even when nothing matched, with an empty list.
            var hList = this.Where(w => match(w)).ToList();
            int r = 0;
            if (hList.Count > 0)
            {
               r= base.RemoveAll(match);
            }
            OnRemoved?.Invoke(this, hList);
            return r;
        }
        public new void RemoveAt(int index)
        {

            var item = this[index];
            if (item!=null)
            {
                base.RemoveAt(index);
                OnRemoved?.Invoke(this, new List<T>(new T[] { item }));
            }
        }
        public new void RemoveRange(int index,int count)
        {
            // GetRange throws for a range outside the list before anything is removed, and this
            // copy is what handlers receive.
            var hList =this.GetRange(index, count).ToList();
            if (hList.Count > 0)
            {
                base.RemoveRange(index, hList.Count);          
            }
            OnRemoved?.Invoke(this, hList);
        }

    }
    public class MyListUpdateEventArg<T>
    {
        public MyListUpdateEventArg(int index,T oldValue,T newValue)
        {
            Index = index;
            OldValue = oldValue;
            NewValue = newValue;
        }
        public int Index { get; set; }
        public T OldValue { get; set; }
        public T NewValue { get; set; }
    }
}
