/*
 * Animates a RowCount by ColumCount sprite sheet on this object's material, shifting the main
 * texture's offset and scale once every 1/Fps seconds.
 */
using System.Collections;
using UnityEngine;

public class UvAnimationController : MonoBehaviour
{
	private int SwitchCount;

	public int RowCount = 2;
	public int ColumCount = 2;
	public bool Loop = true;
	public int Fps = 4;
	private int _currentIndex;

	private IEnumerator Start()
	{
		Renderer emiterRenderer = GetComponent<Renderer>();
		if (emiterRenderer != null)
		{
			Material emiterMaterial = GetComponent<Renderer>().material;
			if (emiterMaterial != null)
			{
				float corwSize = 1.0f / RowCount;
				float columSize = 1.0f / ColumCount;
				// With Loop off, the loop runs twice, showing frames 0 and 1, and then stops.
				while (Loop || SwitchCount < 2)
				{
					// Example with 2 columns and 2 rows: index 3 gives x = (3 % 2) * 0.5 = 0.5 and
					// y = (3 / 2) * 0.5 = 0.5.
					float xOffset = _currentIndex % ColumCount * columSize;
					float yOffset = Mathf.FloorToInt(_currentIndex / ColumCount) * corwSize;
					emiterMaterial.SetTextureOffset("_MainTex", new Vector2(xOffset, yOffset));
					emiterMaterial.SetTextureScale("_MainTex", new Vector2(columSize, corwSize));
					yield return new WaitForSeconds(1.0f / Fps);
					// Wraps back to frame 0 after the last cell, for example from 3 to 0 in a 2x2
					// sheet.
					_currentIndex = (_currentIndex + 1) % (RowCount * ColumCount);
					SwitchCount++;
				}
			}
		}
	}
}
