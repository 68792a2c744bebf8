/*
 * Base frame clock holding a frame counter and a list of refresh items. FrameTick first advances
 * the frame, by one unless a subclass overrides FrameStep, then ticks the items from last to
 * first. RefreshPerform gives a non-null view to each dirty item in list order and calls its
 * Refresh.
 */
using System.Collections.Generic;
using UnityEngine;

public class UFrameInterface<T> where T : class
{
	protected ulong _frame;

	protected List<FrameRefreshItem<T>> refeshItem;

	public ulong frame
	{
		get
		{
			return _frame;
		}
		set
		{
			_frame = value;
		}
	}

	public UFrameInterface()
	{
		_frame = 0uL;
		refeshItem = new List<FrameRefreshItem<T>>();
	}

	public void FrameTick()
	{
		FrameStep();
		// Runs backwards so that RemoveAt on a finished item does not skip the items still to be
		// ticked.
		int index = refeshItem.Count - 1;
		while (index >= 0)
		{
			FrameRefreshItem<T> frameRefreshItem = refeshItem[index];
			frameRefreshItem.Tick();
			if (frameRefreshItem.NeedDestroy())
			{
				refeshItem.RemoveAt(index);
			}
			index--;
		}
	}

	public virtual void FrameStep()
	{
		frame++;
	}

	public void PushItem(FrameRefreshItem<T> item)
	{
		refeshItem.Add(item);
	}

	public void RefreshPerform(T view)
	{
		if (null == view)
		{
			return;
		}
		for (int i = 0; i < refeshItem.Count; i++)
		{
			FrameRefreshItem<T> frameRefreshItem = refeshItem[i];
			if (frameRefreshItem.dirty)
			{
				frameRefreshItem.item = view;
				frameRefreshItem.Refresh();
			}
		}
	}
}
