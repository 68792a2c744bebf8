/*
 * Plays SoundName via the SoundManager singleton whenever this component is enabled.
 */
using Assets.Scripts.Common;
using UnityEngine;

public class SoundEffect : MonoBehaviour
{
	private void OnEnable()
	{
		MonoSingleton<SoundManager>.Instance().PlaySoundEffect(SoundName, false, 1f);
	}

	public string SoundName = null;
}
