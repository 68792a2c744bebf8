/*
 * Pairs an audio effect with its current play state.
 */
using Assets.Scripts.Common;

public class SoundData
{
	public AudioEffect AdoEfct;
	public PlayState sta;
}
