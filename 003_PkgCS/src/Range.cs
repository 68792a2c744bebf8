/*
 * Base for area filters; subclasses set center and expand.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class Range<T>{

	protected Vector3 center;
	protected Vector3 expand;

	public abstract List<T> GetItemsInRange(List<T> lst);
}
