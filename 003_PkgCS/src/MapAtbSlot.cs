/*
 * Shows one map attribute row by converting the record's UTF-8 icon, number and description fields
 * to strings, and shows the description only while the icon is held down.
 */
using UnityEngine;
using RESINFO;
using Assets.Scripts.Framework.ResDataModule;
public class MapAtbInfo : UIItemData
{
 public RESINFO.MapAttr mapinfo;
}

public class MapAtbSlot : UIItemSlot
{ 
  public UISprite icon;
  public UILabel num;
  public UILabel Decs;
  protected override void OnReset()
  {
      base.OnReset();
      MapAtbInfo data = GetItemData<MapAtbInfo>();
      if (null == data)
          return;
      // The icon string is used directly as a sprite name, while the description and number go
      // through the language table.
      icon.spriteName = StringUtility.UTF8BytesToString(data.mapinfo.szIcon);
      Decs.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(data.mapinfo.szDecs));
      num.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(data.mapinfo.szNum));
      // Plain assignment replaces any earlier handler, so repeated resets don't stack press
      // callbacks.
      UIEventListener.Get(icon.gameObject).onPress = OnTouch;
  }
  public void OnTouch(UnityEngine.GameObject button, bool press)
  {
      if(press)
          NGUITools.SetActive(Decs.gameObject, true);
      else
          NGUITools.SetActive(Decs.gameObject, false);
  }

}
