/*
 * Test screen that creates a Launcher on its own GameObject when enabled, starts it and draws its
 * download figures with OnGUI. State changes are mapped to status text, and reaching EComplete
 * invokes OnCompleted and disables this component. Disabling destroys the Launcher object.
 */
using UnityEngine;
using System;

namespace GameRes.Launcher
{
    public class UILauncherTest : MonoBehaviour
    {
        private GameObject _goLancher;
        private Launcher _lancher = null;
        private string _stateInfo;
        public Action OnCompleted;

        private void OnEnable()
        {
            Debug.Log("UILancherTest::OnEnable");
            _goLancher = new GameObject("Launcher");
            _lancher = _goLancher.AddComponent<Launcher>();
            _lancher.OnStateChange = OnStateChange;
            // OnStateChange is assigned before DoStart, so the first state change reaches this
            // screen.
            _lancher.DoStart();
        }

        private void OnDisable()
        {
            Debug.Log("UILancherTest::OnDisable");
            // Destroying the GameObject also destroys the Launcher, and its OnDestroy drops its
            // callback reference.
            Destroy(_goLancher);
            _goLancher = null;
            _lancher = null;
        }

        /// <summary>
        /// The labels start at height/2 - 40 and are spaced 20 pixels apart. The last row splits
        /// the width between the two version numbers and a button that empties the update
        /// directory.
        /// </summary>
        public void OnGUI()
        {
            int y = Screen.height / 2 - 60;
            y += 20;
            GUI.Label(new Rect(0, y, Screen.width, 20), string.Format("正在下载的资源: {0}", _lancher.CurrentDownLoadAsset));
            y += 20;
            GUI.Label(new Rect(0, y, Screen.width, 20), string.Format("数量: {0} : {1}", _lancher.CurrentDownLoadCount, _lancher.AllNeedDownLoadCount));
            y += 20;
            GUI.Label(new Rect(0, y, Screen.width, 20), string.Format("大小: {0} : {1}", GetSizeStr(_lancher.CurrentDownLoadBytes), (GetSizeStr(_lancher.AllNeedDownLoadBytes))));
            y += 20;
            GUI.Label(new Rect(0, y, Screen.width, 20), string.Format("进度: {0}", _lancher.Progress));
            y += 20;
            GUI.Label(new Rect(0, y, Screen.width, 20), string.Format("状态: {0}", _stateInfo));
            y += 20;

            GUI.Label(new Rect(0, y, Screen.width/2, 20), string.Format("服务器版本号: {0}", _lancher.ServerVersion));
            GUI.Label(new Rect(Screen.width/3, y, Screen.width/3, 20), string.Format("本地版本号: {0}", _lancher.LocalVersion));
            if (GUI.Button(new Rect(Screen.width*2/3, y, Screen.width/3, 20), "清理更新目录"))
            {
                _lancher.ClearExternalDirectory();
            }
        }

        /// <summary>
        /// Converts bytes to megabytes with one optional decimal. For example, 1572864 bytes gives
        /// "1.5MB".
        /// </summary>
        private string GetSizeStr(int size)
        {
            float f = size/ (1024f*1024f);
            return string.Format("{0:0.#}MB", f);
        }

        /// <summary>
        /// States without a case leave the previous text on screen.
        /// </summary>
        void OnStateChange(EUpdateState state)
        {
            switch (state)
            {
                case EUpdateState.ECheckNetWork:
                    _stateInfo = "正在检查网络连接...";
                    break;
                case EUpdateState.ENetWorkErro:
                    _stateInfo = "网络连接异常...";
                    break;
                case EUpdateState.ENeedUpdateApk:
                    _stateInfo = "需要下载新的APK!";
                    break;
                case EUpdateState.EUpdatingAsset:
                    _stateInfo = "正在下载文件...";
                    break;
                case EUpdateState.EComplete:
                    _stateInfo = "更新完成";

                    if (OnCompleted != null)
                        OnCompleted();

                    // Turning this component off runs OnDisable, which destroys the Launcher right
                    // after completion.
                    enabled = false;
                    break;
            }
        }
    }
}
