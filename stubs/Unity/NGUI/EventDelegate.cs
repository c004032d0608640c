// Stand-in for NGUI's EventDelegate: one entry of a callback list (onFinished, onChange, onClickEvents...).
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	Callback callback;

	public EventDelegate(Callback call)
	{
		callback = call;
	}

	public bool Execute()
	{
		if (callback == null)
			return false;
		callback();
		return true;
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		EventDelegate del = new EventDelegate(callback);
		list.Add(del);
		return del;
	}

	// By index, as NGUI does: a callback may clear or extend the list while it runs.
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null)
			return;
		for (int i = 0; i < list.Count; ++i)
		{
			EventDelegate del = list[i];
			if (del != null)
				del.Execute();
		}
	}
}
