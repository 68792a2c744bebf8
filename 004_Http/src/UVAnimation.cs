/*
 * Animates the material's texture each frame. With a 1x1 layout it scrolls the offset by speedU
 * and speedV. Otherwise it steps through a UNum by VNum sheet, one frame every Period seconds, and
 * loops.
 */
using UnityEngine;

public class UVAnimation : MonoBehaviour
{
    public float _elapsedTime;
    public float speedU = 0.1f;
    public float speedV = -0.1f;
	
	public int UNum = 1; // U方向分割个数
	public int VNum = 1; // V方向分割个数
	public float Period = 0.1f; // 播放周期
	
	
    private Renderer cachedRenderer;
	
    void Start ()
    {
        cachedRenderer = renderer;
    }
	
	
    void Update()
    {
        if (null != cachedRenderer)
        {
            _elapsedTime += Time.deltaTime;
			
			if (UNum == 1 && VNum == 1)
			{
				cachedRenderer.material.mainTextureOffset = new Vector2(_elapsedTime * speedU, _elapsedTime * speedV);
			}
			else
			{   // 分割扫描	
				// Example: UNum 4, VNum 2, Period 0.1 at 0.55 seconds gives index 5, UIndex 1 and
				// VIndex 1, an offset of (0.25, 0) and a scale of (0.25, 0.5).
				int curSampleIndex = (int)(_elapsedTime / Period);
				// Past the last frame it shows the last frame and resets the clock to start again.
				if (curSampleIndex > UNum * VNum - 1)
				{
					curSampleIndex = UNum * VNum - 1;
					_elapsedTime = 0f;
				}
				int UIndex = curSampleIndex / UNum; // U方向索引
				int VIndex = curSampleIndex % UNum; // V方向索引
				
				// 当前UV采样值
				cachedRenderer.material.mainTextureOffset = new Vector2( VIndex * 1.0f / UNum, (VNum - 1 - UIndex) * 1.0f / VNum); 
				// UV采样缩放
                cachedRenderer.material.mainTextureScale = new Vector2(1.0f / UNum, 1.0f / VNum);
			}
        }	
    }
}
