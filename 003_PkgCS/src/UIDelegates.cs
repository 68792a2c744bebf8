using UnityEngine;

/// <summary>A message box button was clicked.</summary>
public delegate void Response(MessageBox mb);

/// <summary>The back button of a shortcut bar was clicked.</summary>
public delegate void RetrunCallBack(GameObject obj);

/// <summary>A confirm popup was answered: true for OK.</summary>
public delegate void ConfirmCallBack(bool ok);

/// <summary>The rewards popup was confirmed.</summary>
public delegate void SureCallBack();

/// <summary>An item was bought.</summary>
public delegate void ItemBuyCallBack();

/// <summary>A model finished loading; play the named animation.</summary>
public delegate void PlayAnimationFun(string animationName);
