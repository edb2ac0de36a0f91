// Stand-in for Microsoft.WindowsAPICodePack.Taskbar, the Windows taskbar (a host program): it keeps what the
// program tells it, and shows nothing.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
	public enum TaskbarProgressBarState
	{
		NoProgress,
		Indeterminate,
		Normal,
		Error,
		Paused
	}

	public class TaskbarManager
	{
		public static TaskbarManager Instance { get; } = new TaskbarManager();

		public TaskbarProgressBarState ProgressState { get; private set; }

		public int ProgressValue { get; private set; }

		public int ProgressMaximum { get; private set; }

		public TabbedThumbnailManager TabbedThumbnail { get; } = new TabbedThumbnailManager();

		public ThumbnailToolBarManager ThumbnailToolBars { get; } = new ThumbnailToolBarManager();

		/// <summary>
		/// Unlike the Windows API Code Pack, which sets the state of the given window's taskbar
		/// button, this stub ignores the handle and only records the state.
		/// </summary>
		public void SetProgressState(TaskbarProgressBarState state, IntPtr windowHandle)
		{
			ProgressState = state;
		}

		public void SetProgressValue(int currentValue, int maximumValue, IntPtr windowHandle)
		{
			ProgressValue = currentValue;
			ProgressMaximum = maximumValue;
		}
	}

	public class TabbedThumbnailManager
	{
		public Rectangle ThumbnailClip { get; private set; }

		public void SetThumbnailClip(IntPtr windowHandle, Rectangle clippingRectangle)
		{
			ThumbnailClip = clippingRectangle;
		}
	}

	public class ThumbnailToolBarManager
	{
		public List<ThumbnailToolBarButton> Buttons { get; } = new List<ThumbnailToolBarButton>();

		public void AddButtons(IntPtr windowHandle, params ThumbnailToolBarButton[] buttons)
		{
			Buttons.AddRange(buttons);
		}
	}

	public class ThumbnailToolBarButton
	{
		public ThumbnailToolBarButton(Icon icon, string tooltip)
		{
			Icon = icon;
			Tooltip = tooltip;
		}

		public Icon Icon { get; set; }

		public string Tooltip { get; set; }

		public bool Enabled { get; set; }

		/// <summary>
		/// This stub never raises Click; the library raises it when the thumbnail button is
		/// pressed.
		/// </summary>
		public event EventHandler Click;
	}

	public class JumpList
	{
		/// <summary>
		/// The list that the taskbar shows: the last one refreshed.
		/// </summary>
		public static JumpList Shown { get; private set; }

		public List<JumpListCustomCategory> Categories { get; } = new List<JumpListCustomCategory>();

		public static JumpList CreateJumpList() => new JumpList();

		public void AddCustomCategories(params JumpListCustomCategory[] customCategories)
		{
			Categories.AddRange(customCategories);
		}

		public void Refresh()
		{
			Shown = this;
		}
	}

	public class JumpListCustomCategory
	{
		public JumpListCustomCategory(string categoryName)
		{
			Name = categoryName;
		}

		public string Name { get; }

		public List<JumpListLink> Links { get; } = new List<JumpListLink>();

		public void AddJumpListItems(params JumpListLink[] items)
		{
			Links.AddRange(items);
		}
	}

	public class JumpListLink
	{
		public JumpListLink(string pathValue, string titleValue)
		{
			Path = pathValue;
			Title = titleValue;
		}

		public string Path { get; }

		public string Title { get; }

		public string Arguments { get; set; }
	}
}
