/*
 * Keeps LLToolBarButton objects in a CollectionBase and raises before and after events for clear,
 * insert and remove through the CollectionBase hooks. All typed Add, Insert and Remove calls go
 * through List, so those hooks run for each change. SuspendEvents and ResumeEvents move a counter,
 * and no event is raised while it is above zero. Insert and remove events pass the button as
 * sender with its index in CollectionChangeEventArgs; clear events pass the collection itself.
 */
using System;
using System.Collections;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// 表示 LLToolBarButton 对象的集合。
	/// </summary>
	public class LLToolBarButtonCollection : CollectionBase
	{
		/// <summary>
		/// Nesting depth of SuspendEvents calls, e.g. two suspends and one resume leave 1, so
		/// events stay off until a second resume.
		/// </summary>
		int _suspendCount;
		public LLToolBarButtonCollection() 
		{
			_suspendCount = 0;
		}

		#region 集合事件
		/// <summary>
		/// The events ending in -ing fire before the list changes and those ending in -ed fire
		/// after it; each handler runs only when it is attached and events are not suspended.
		/// </summary>
		public event CollectionClearEventHandler 	Clearing 		= null;
		public event CollectionClearEventHandler 	Cleared 		= null;
		public event CollectionChangeEventHandler 	Inserting 	= null;
		public event CollectionChangeEventHandler 	Inserted 		= null;
		public event CollectionChangeEventHandler 	Removing 		= null;
		public event CollectionChangeEventHandler 	Removed 		= null;

		protected override void OnClear() 
		{
			if(!IsSuspended && null != Clearing) 
			{
				Clearing(this,new EventArgs());
			}
		}

		protected override void OnClearComplete() 
		{
			if(!IsSuspended && null != Cleared) 
			{
				Cleared(this,new EventArgs());
			}
		}

		protected override void OnInsert(int index, object value) 
		{
			// The sender here is the button being inserted, not the collection.
			if(!IsSuspended && null != Inserting) 
			{
				Inserting(value,new CollectionChangeEventArgs(index));
			}
		}

		protected override void OnInsertComplete(int index, object value) 
		{
			if(!IsSuspended && null != Inserted) 
			{
				Inserted(value,new CollectionChangeEventArgs(index));
			}
		}

		protected override void OnRemove(int index, object value) 
		{
			if(!IsSuspended && null != Removing) 
			{
				Removing(value,new CollectionChangeEventArgs(index));
			}
		}

		protected override void OnRemoveComplete(int index, object value) 
		{
			if(!IsSuspended && null != Removed) 
			{
				Removed(value,new CollectionChangeEventArgs(index));
			}
		}
		#endregion 集合事件

		#region 与数据操作相关
		/// <summary>
		/// 挂起事件
		/// </summary>
		public void SuspendEvents() 
		{
			_suspendCount ++;
		}

		/// <summary>
		/// 恢复挂起的事件
		/// </summary>
		public void ResumeEvents() 
		{
			_suspendCount --;
		}

		public void AddRange(LLToolBarButton[] values) 
		{
			// Each button goes through Add, so every one raises its own insert events; a null
			// array throws when the loop starts.
			foreach (LLToolBarButton item in values) 
			{
				Add(item);
			}
		}

		/// <summary>
		/// 插入按钮对象
		/// </summary>
		public void Insert(int index,LLToolBarButton value) 
		{
			List.Insert(index,value);
		}

		/// <summary>
		/// 将现有 LLToolBarButton 对象添加到 LLToolBar 对象的末尾。
		/// </summary>
		public LLToolBarButton Add(LLToolBarButton value) 
		{
			List.Add(value);
			return value;
		}

		/// <summary>
		/// 创建给定样式的按钮对象并添加到按钮列表中
		/// </summary>
		public LLToolBarButton Add(LLToolBarButtonStyle itemStyle) 
		{
			LLToolBarButton button = new LLToolBarButton(itemStyle);
			return Add(button);
		}

		/// <summary>
		/// 指示当前按钮是否包含指定 LLToolBarButton 对象。
		/// </summary>
		public bool Contains(LLToolBarButton value) 
		{
			return List.Contains(value);
		}

		/// <summary>
		/// 返回指示指定 LLToolBarButton 对象在当前按钮的索引的值。
		/// </summary>
		public int IndexOf(LLToolBarButton value) 
		{
			return List.IndexOf(value);
		}

		/// <summary>
		/// 将当前 LLToolBarBarButton 对象从集合中移除。
		/// </summary>
		public void Remove(LLToolBarButton value) 
		{
			List.Remove(value);
		}

		public void CopyTo(LLToolBarButtonCollection array,int index) 
		{
			// Appends every button to the end of the target through its Add, so the target raises
			// its own insert events.
			foreach(LLToolBarButton button in List) 
			{
				array.Add(button);
			}
		}

		#endregion

		#region 属性
		/// <summary>
		/// 获取值，该值指示按钮修改事件处理是否被挂起。
		/// </summary>
		public bool IsSuspended 
		{
			get 
			{
				return _suspendCount > 0;
			}
		}

		/// <summary>
		/// 按索引获取按钮对象。
		/// </summary>
		public LLToolBarButton this[int index] 
		{
			get 
			{
				// An index out of range throws ArgumentOutOfRangeException from the underlying
				// list.
				return List[index] as LLToolBarButton;
			}
		}

		/// <summary>
		/// 根据文本获取LLToolBarButton
		/// </summary>
		public LLToolBarButton this[string title] 
		{
			get 
			{
				// Linear search on Text with ordinal string equality; the first match wins and
				// null is returned when none matches.
				foreach(LLToolBarButton button in List) 
				{
					if(button.Text == title) 
					{
						return button;
					}
				}

				return null;
			}
		}
		#endregion
	}
}
