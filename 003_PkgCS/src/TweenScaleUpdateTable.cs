/*
 * Scale tween that, while updateTable is set, flags every UITable on this object and its parents
 * to reposition on each step, so the tables lay out again as the scaled content changes size.
 */
using UnityEngine;

public class TweenScaleUpdateTable : TweenScale
{
	private UITable[] mTables;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		// Linear blend, so a factor of 0.5 from (1,1,1) to (3,3,3) gives (2,2,2).
		this.value = this.from * (1f - factor) + this.to * factor;
		if (this.updateTable)
		{
			if (this.mTables == null)
			{
				this.mTables = base.GetComponentsInParent<UITable>();
				if (this.mTables == null)
				{
					this.updateTable = false;
					return;
				}
			}
			UITable[] tables = this.mTables;
			for (int i = 0; i < tables.Length; i++)
			{
				UITable table = tables[i];
				table.repositionNow = true;
			}
		}
	}

	public static TweenScaleUpdateTable Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScaleUpdateTable tweenScaleUpdateTable = UITweener.Begin<TweenScaleUpdateTable>(go, duration);
		tweenScaleUpdateTable.from = tweenScaleUpdateTable.value;
		tweenScaleUpdateTable.to = scale;
		// A zero or negative duration applies the end scale at once and disables the tween.
		if (duration <= 0f)
		{
			tweenScaleUpdateTable.Sample(1f, true);
			tweenScaleUpdateTable.enabled = false;
		}
		return tweenScaleUpdateTable;
	}
}
