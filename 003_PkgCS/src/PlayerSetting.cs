/*
 * Keeps background music and sound effect volumes, reading them from PlayerPrefs with a default of
 * 1.0 and writing both back before flushing them to disk.
 */
using UnityEngine;
using Assets.Scripts.Common;

public class PlayerSetting : SingletonObj<PlayerSetting>
{
    public float bGSound;   //背景音乐
    public float bFSound;   //音效

    public void Save()
    {
        UpdateSetting();

        PlayerPrefs.SetFloat("bGSound", bGSound);
        PlayerPrefs.SetFloat("bFSound", bFSound);

        PlayerPrefs.Save();
    }

    public void Load()
    {
        bGSound = PlayerPrefs.GetFloat("bGSound", 1.0f);
        bFSound = PlayerPrefs.GetFloat("bFSound", 1.0f);
    }

    public void UpdateSetting() { }
}
