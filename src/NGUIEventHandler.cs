/*
 * Relays NGUI's per-object event callbacks to the matching delegate lists on a UIEventTrigger.
 * Each callback first finds the trigger lazily and then runs one list, and the boolean callbacks
 * choose between a paired list such as press and release. The drag callbacks pass none of their
 * arguments on.
 */
using UnityEngine;

public class NGUIEventHandler : MonoBehaviour
{
	public NGUIEventHandler()
	{
	}

	/// <summary>
	/// Looks up the trigger on the same GameObject only while the field is null, so a trigger
	/// assigned in the inspector is kept. Unity's null check also treats a destroyed component as
	/// null.
	/// </summary>
	public void InitIfNeed()
	{
		if (this.trigger == null)
		{
			this.trigger = base.GetComponent<UIEventTrigger>();
		}
	}

	public void OnHover(bool isOver)
	{
		this.InitIfNeed();
		if (isOver)
		{
			EventDelegate.Execute(this.trigger.onHoverOver);
		}
		else
		{
			EventDelegate.Execute(this.trigger.onHoverOut);
		}
	}

	public void OnPress(bool pressed)
	{
		this.InitIfNeed();
		if (pressed)
		{
			EventDelegate.Execute(this.trigger.onPress);
		}
		else
		{
			EventDelegate.Execute(this.trigger.onRelease);
		}
	}

	public void OnSelect(bool selected)
	{
		this.InitIfNeed();
		if (selected)
		{
			EventDelegate.Execute(this.trigger.onSelect);
		}
		else
		{
			EventDelegate.Execute(this.trigger.onDeselect);
		}
	}

	public void OnClick()
	{
		this.InitIfNeed();
		EventDelegate.Execute(this.trigger.onClick);
	}

	public void OnDoubleClick()
	{
		this.InitIfNeed();
		EventDelegate.Execute(this.trigger.onDoubleClick);
	}

	public void OnDragStart()
	{
		this.InitIfNeed();
		EventDelegate.Execute(this.trigger.onDragStart);
	}

	public void OnDragEnd()
	{
		this.InitIfNeed();
		EventDelegate.Execute(this.trigger.onDragEnd);
	}

	public void OnDragOver(GameObject go)
	{
		this.InitIfNeed();
		EventDelegate.Execute(this.trigger.onDragOver);
	}

	public void OnDragOut(GameObject go)
	{
		this.InitIfNeed();
		EventDelegate.Execute(this.trigger.onDragOut);
	}

	public void OnDrag(Vector2 delta)
	{
		this.InitIfNeed();
		EventDelegate.Execute(this.trigger.onDrag);
	}

	public UIEventTrigger trigger;
}
