/*
 * Drives one model panel of the King grid. Init caches the title label, base sprites, effect
 * objects and click box, and must run before SetInit, which styles them. SetInit fills the public
 * MeshToUIInfo with the copy's model, slot position and darkening, then colours the title by
 * m_Flag. It starts the model load, and KingMainForm.LoadMeshRespond handles the result.
 * KingData.FlagCopy picks the slot layout and which effect shows; clicking the box records the
 * copy's ID in KingData and opens a child form.
 */
using UnityEngine;
using Assets.Scripts.Common;




namespace Assets.Scripts.Scripts3D.GUI.King
{
    class KingTipsForm
    {

    }
    public class ModelPanelSlot : MonoBehaviour
    {
        private UILabel LName;
        private UISprite dizuo1;
        private UISprite dizuo2;
        private GameObject texiao1;
        private GameObject texiao2;
        private GameObject Boxone;
        private CopyData m_da;
        public void Init()
        {
            LName = this.transform.Find("Title").GetComponent<UILabel>();
            dizuo1 = transform.Find("Title/ziti1").GetComponent<UISprite>();
            dizuo2 = transform.Find("Title/ziti2").GetComponent<UISprite>();
            texiao1 = transform.FindChild("Sprite1").gameObject;
            texiao2 = transform.FindChild("Sprite2").gameObject;

            Boxone = transform.FindChild("Title/Box1").gameObject;
            // Assigning with = means a reused panel that runs Init again swaps the handler rather
            // than stacking a second one.
            UIEventListener.Get(Boxone).onClick = this.BoxClick;
            
            NGUITools.SetActive(texiao1, false);
            NGUITools.SetActive(texiao2, false);


        }
        /// <summary>
        /// Kv1 to Kv3 are the three slots used when FlagCopy is not 2; Tv1 and Tv2 are the two
        /// slots used when it is 2, all at height 3.6.
        /// </summary>
        private Vector3 Kv1 = new Vector3(-2.74f, 3.6f,0);
        private Vector3 Kv2 = new Vector3(0.09f, 3.6f, 0);
        private Vector3 Kv3 = new Vector3(2.95f, 3.6f, 0);
        private Vector3 Tv1 = new Vector3(-1.28f, 3.6f, 0);
        private Vector3 Tv2 = new Vector3(1.54f, 3.6f, 0);

        private Color zitiblue = new Color32(0, 171, 255, 255);
        private Color zitidust = new Color32(171, 171, 171, 255);
        public void SetInit(CopyData da, int pos)
        {
            m_da = da;
            // Resetting first keeps nothing from the panel's previous copy, and Cpos writes a
            // position only for known slots.
            info.Reset();
            info.parent = this.transform;
            info.meshName = da.m_ModelName;
            info.needDark = true;
            Cpos(info, pos);
            info.rotation = new Quaternion(0, 180, 0, 0);

            if (da.m_Flag)
            {
                info.needDark = false;
                LName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(da.m_Title);
                LName.gradientTop = zitiblue;
                LName.gradientBottom = zitiblue;

                dizuo1.color = new Color(255,255,255);
                dizuo2.color = new Color(255, 255, 255);
     
                SetTexiao(KingData.Instance.FlagCopy);
            
            }
            else
            {
                LName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(da.m_Title);
                LName.gradientTop = zitidust;
                LName.gradientBottom = zitidust;
                dizuo1.color = new Color(0, 0, 0);
                dizuo2.color = new Color(0, 0, 0);
            }

            // Relies on KingMainForm.Instance having been set by that form's Awake; the same info
            // object comes back with the loaded mesh.
            Util.LoadMesh(info, KingMainForm.Instance.LoadMeshRespond);

        }





        private void SetTexiao(int flag)
        {
            if (flag == 2)//时间，显示大特效
            {
                NGUITools.SetActive(texiao1, true);
                NGUITools.SetActive(texiao2, false);
            }
            else
            {//boss，显示小特效
                NGUITools.SetActive(texiao1, false);
                NGUITools.SetActive(texiao2, true);
            }
        }
        public MeshToUIInfo info = new MeshToUIInfo();
        /// <summary>
        /// ClickCopyID is set before the child opens because KingTimeForm.OnOpen looks the copy up
        /// by it.
        /// </summary>
        private void BoxClick(GameObject Box)
        {
            if (null == m_da)
                return;
            KingData.Instance.ClickCopyID = m_da.CopyID;
            
            if (m_da.m_Flag)
            {
                KingForm.Instance.ShowChild("KingChooseLvForm");
            }
            else
                KingForm.Instance.ShowChild("KingTimeForm");
        }

        /// <summary>
        /// Example: FlagCopy 2 with pos 1 gives Tv2 (1.54, 3.6); FlagCopy 1 with pos 2 gives Kv3. A
        /// pos past the layout, such as 2 under FlagCopy 2, keeps the position Reset left.
        /// </summary>
        private void Cpos(MeshToUIInfo info, int pos)
        {
            if (KingData.Instance.FlagCopy == 2)//时间
            {
                if (pos == 0)
                    info.postion = Tv1;
                else if (pos == 1)
                    info.postion = Tv2;
            }
            else
            {
                if (pos == 0)
                    info.postion = Kv1;
                else if (pos == 1)
                    info.postion = Kv2;
                else if (pos == 2)
                    info.postion = Kv3;
            }
        }

    }

}
