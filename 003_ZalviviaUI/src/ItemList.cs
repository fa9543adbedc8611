/*
 * Provides an observable item list and typed views over it. GraphItemList raises a cancellable
 * Changing event before an add or remove, and a Changed event after the list really changes.
 * ItemList<T> does not store items by itself: its Add and Remove delegate to the underlying
 * GraphItemList. Its own items are kept in sync only through that list's Changed event, filtered
 * to items of type T, and it forwards Changing to its own listeners for those items.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Zalvivia.UI
{
	#region GraphItemList

	public class GraphItemList : IEnumerable<GraphItemBase>
	{
		#region GraphItemListChanged event
		
		public event GraphItemListChangedEventHandler GraphItemListChanged;

		protected virtual void OnGraphItemListChanged(GraphItemListAction action, GraphItemBase item)
		{
			if (GraphItemListChanged != null)
				GraphItemListChanged(this, new GraphItemListChangedEventArgs(action, item));
		}

		#endregion

		#region GraphItemListChanging event

		public event EventHandler<GraphItemListChangingEventArgs> GraphItemListChanging;

		/// <summary>
		/// Any Changing handler may set Cancel on the shared args, and the last value it leaves is
		/// the one used.
		/// </summary>
		protected virtual void OnGraphItemListChanging(GraphItemListAction action, GraphItemBase item, out bool cancel)
		{
			cancel = false;
			if (GraphItemListChanging != null)
			{
				GraphItemListChangingEventArgs e = new GraphItemListChangingEventArgs(action, item);
				GraphItemListChanging(this, e);
				cancel = e.Cancel;
			}
		}

		#endregion
		
		List<GraphItemBase> items = new List<GraphItemBase>();

		IEnumerator<GraphItemBase> IEnumerable<GraphItemBase>.GetEnumerator()
		{
			return items.GetEnumerator();
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return items.GetEnumerator();
		}

		public GraphItemBase Add(GraphItemBase item)
		{
			bool cancel;
			OnGraphItemListChanging(GraphItemListAction.Added, item, out cancel);
			// A cancelled add returns null and leaves the list and Changed listeners untouched.
			if (cancel)
				return null;
			items.Add(item);
			OnGraphItemListChanged(GraphItemListAction.Added, item);
			return item;
		}

		public bool Remove(GraphItemBase item)
		{
			bool cancel;
			OnGraphItemListChanging(GraphItemListAction.Removed, item, out cancel);
			if (cancel)
				return false;
			// Changed is raised only if the item was actually present. Remove returns false both
			// on cancel and on absence.
			bool b = items.Remove(item);
			if (b)
				OnGraphItemListChanged(GraphItemListAction.Removed, item);
			return b;
		}

		public void Clear()
		{
			// Clear removes from the front and stops at the first refused removal, so a cancelled
			// item and everything after it remain.
			while (items.Count > 0 && Remove(items[0]))
				;
		}

		public GraphItemBase this[int index]
		{
			get
			{
				return items[index];
			}
		}

		public int Count
		{
			get
			{
				return items.Count;
			}
		}
	}

	#endregion

	#region ItemList
	
	public class ItemList<T> : IEnumerable<T>
        where T : GraphItemBase
	{
		#region ListChanged event
		
		public event EventHandler<GraphItemListChangedEventArgs> ListChanged;

		#endregion

		#region ListChanging event

		public event EventHandler<GraphItemListChangingEventArgs> ListChanging;

		#endregion

		GraphItemList baseList;
		List<T> items = new List<T>();

		public IEnumerator<T> GetEnumerator()
		{
			return items.GetEnumerator();
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return items.GetEnumerator();
		}

		public ItemList(GraphItemList baseList)
		{
			this.baseList = baseList;
			// The view starts with the items of type T already in the base list, in their original
			// order.
			foreach (GraphItemBase item in baseList)
				if (item is T)
					items.Add((T)item);
			baseList.GraphItemListChanged += new GraphItemListChangedEventHandler(baseList_GraphItemListChanged);
			baseList.GraphItemListChanging += new EventHandler<GraphItemListChangingEventArgs>(baseList_GraphItemListChanging);
		}

		/// <summary>
		/// ItemList&lt;T&gt; passes on the same args object, so a cancel set by its listeners
		/// cancels the base operation.
		/// </summary>
		void baseList_GraphItemListChanging(object sender, GraphItemListChangingEventArgs e)
		{
			if (ListChanging != null && e.Item is T)
				ListChanging(this, e);
		}

		void baseList_GraphItemListChanged(object sender, GraphItemListChangedEventArgs e)
		{
			if (!(e.Item is T))
				return;
			// The typed list updates here, after the base list, so additions and removals through
			// either list stay mirrored.
			T item = (T)e.Item;
			if (e.Action == GraphItemListAction.Added)
				items.Add(item);
			else if (e.Action == GraphItemListAction.Removed)
				items.Remove(item);
			if (ListChanged != null)
				ListChanged(this, e);
		}

		public T this[int index]
		{
			get
			{
				return items[index];
			}
		}

		public int Count
		{
			get
			{
				return items.Count;
			}
		}

		public T Add(T item)
		{
			// A cancelled add yields null through the cast.
			return (T)baseList.Add(item);
		}

		public bool Remove(T item)
		{
			return baseList.Remove(item);
		}

		public void Clear()
		{
			// Each successful base removal shrinks items through the Changed handler, which is
			// what moves this loop forward; a refused removal stops it.
			while (items.Count > 0 && baseList.Remove(items[0]))
				;
		}
	} 
	#endregion
}
