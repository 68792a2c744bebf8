/*
 * Runs a looping carousel of six NGUI cards over a data list of any length. Each card holds a ring
 * coordinate m_t in [0,6]. Update maps mScrollValue onto those coordinates, and UpdateCardItem
 * turns each one into position, scale and alpha by interpolating between seven poses, with m_t 3
 * as the middle. Drags move mScrollValue directly, and a release turns the drag speed into a tween
 * toward a whole-number target. Cards that wrap around the ring go to SwitchCard, which loads the
 * data item due at their new slot.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UICycleScrollView : MonoBehaviour
{
    public delegate void CardItemChangedDelegate(UIItemSimple cardItem, bool isScrollLeft);
    public CardItemChangedDelegate OnCardItemChanged;

    //cardItem数组按照从左到右的顺序排列
    public UIItemSimple[] ui_mCardItem;
    public float m_cardIconScale = 1f;
    public float mScrollFactor = 0.0075f;
    public float mScrollDump = 10f;
    public float mMaxScrollSpeed = 6f;
    public float mMinScrollSpeed = 5f;

    /// <summary>
    /// Maps ring slot i to a card index. Card 0 sits at slot 3 (the middle), cards 1 and 2 at slots
    /// 2 and 4, cards 3 and 4 at slots 1 and 5, and card 5 at slot 0.
    /// </summary>
    int[] mOrder = new int[] { 5, 3, 1, 0, 2, 4 };

    /// <summary>
    /// Unbounded scroll position in card slots. Whole-number values put every card on a pose.
    /// </summary>
    float mScrollValue = 0f;
    float mLastScrollValue = 0f;
    float mScrollForceSign = 1f;

    bool mTweenMoveTo = false;
    float mTweenScrollValue = 0f;
    float mTweenSpeed = 0f;
    Bounds mCenterArea;

    float mScreenFactor = 1f;

    List<UIItemSimple> mCardItemChangeList;
    int mLastMiddleItemIndex = 0;

    void Awake()
    {
        mCardItemChangeList = new List<UIItemSimple>(ui_mCardItem.Length);
        for (int i = 0; i < ui_mCardItem.Length; ++i)
        {
            int index = mOrder[i];
            ui_mCardItem[index].m_t = i;
        }

        //根据列表动态布局卡牌
        if(ui_mCardItem.Length!=6)
        {
            ssLogger.LogError("this need ui_mCardItem.Length = 6"+",but ui_mCardItem.Length = "+ui_mCardItem.Length);
            return;
        }

        //设置位置
        position4 = ui_mCardItem[0].transform.localPosition;
        // Pose 4 copies card 0's layout, and the other poses are derived from it. With differenceX
        // 80 the x offsets are -80, +80, -160, +160, -240 and +240. Scale drops by differenceScale
        // per step outward, and z grows by 125 for each pose in that order.
        scale4 = ui_mCardItem[0].transform.localScale;
        position3 = new Vector3(position4.x - differenceX, position4.y, position4.z + 125);
        scale3 = new Vector3(scale4.x - differenceScale, scale4.y - differenceScale, scale4.z);
        ui_mCardItem[1].transform.localPosition = position3;
        ui_mCardItem[1].transform.localScale = scale3;

        position5 = new Vector3(position4.x + differenceX, position4.y, position4.z + 250);
        scale5 = new Vector3(scale4.x - differenceScale, scale4.y - differenceScale, scale4.z);
        ui_mCardItem[2].transform.localPosition = position5;
        ui_mCardItem[2].transform.localScale = scale5;

        position2 = new Vector3(position4.x - 2 * differenceX, position4.y, position4.z + 375);
        scale2 = new Vector3(scale4.x - 2 * differenceScale, scale4.y - 2 * differenceScale, scale4.z);
        ui_mCardItem[3].transform.localPosition = position2;
        ui_mCardItem[3].transform.localScale = scale2;

        position6 = new Vector3(position4.x + 2 * differenceX, position4.y, position4.z + 500);
        scale6 = new Vector3(scale4.x - 2 * differenceScale, scale4.y - 2 * differenceScale, scale4.z);
        ui_mCardItem[4].transform.localPosition = position6;
        ui_mCardItem[4].transform.localScale = scale6;

        position1 = new Vector3(position4.x - 3 * differenceX, position4.y, position4.z + 625);
        scale1 = new Vector3(scale4.x - 3 * differenceScale, scale4.y - 3 * differenceScale, scale4.z);
        ui_mCardItem[5].transform.localPosition = position1;
        ui_mCardItem[5].transform.localScale = scale1;

        // Pose 7 is given to no card here. It is the end pose that cards approach as m_t runs from
        // 5 to 6.
        position7 = new Vector3(position4.x + 3 * differenceX, position4.y, position4.z + 750);
        scale7 = new Vector3(scale4.x - 3 * differenceScale, scale4.y - 3 * differenceScale, scale4.z);

        UIEventListener.Get(this.gameObject).onDrag = HandleDragButtonDrag;
        UIEventListener.Get(this.gameObject).onPress = HandleDragButtonPress;
    }

    void Start()
    {
        mCenterArea = NGUIMath.CalculateRelativeWidgetBounds(ui_mCardItem[0].transform);
        // The bounds get a fixed depth of 100 so the z-flattened point from TestInCenterArea can
        // fall inside them.
        mCenterArea.size = new Vector3(mCenterArea.size.x, mCenterArea.size.y, 100);
        // Equals 1 on a screen 1136 pixels wide and 0.5 at 2272, so the same pixel drag scrolls
        // less on wider screens.
        mScreenFactor = 1136f / Screen.width;
        OnCardItemChanged = SwitchCard;
    }

    List<object> _dataProvider = null;
    public List<object> DataProvider
    {
        set
        {
            _dataProvider = value;
            // ResetList must run before Init, because Init reads the card list that ResetList
            // sorts by m_t.
            ResetList();
            Init(_dataProvider);
        }
        get
        {
            return _dataProvider;
        }
    }

    public void SetSelectItem(object item)
    {
        if (DataProvider == null) return;
        ResetList();
        // Finds where the middle card (m_t exactly 3) sits in the m_t-sorted card list. With cards
        // on slots 0 to 5, that position is 3.
        int currentMiddleIndex = 0;
        for (int k = 0; k < mCardItemChangeList.Count; ++k)
        {
            if (mCardItemChangeList[k].m_t == 3)
            {
                currentMiddleIndex = k;
                break;
            }
        }

        int index = 0;
        // Matches by reference. If item is absent, index ends at the list count and the rotation
        // below still runs by that amount.
        foreach (object it in DataProvider)
        {
            object card = it;
            if (card == item)
            {
                break;
            }
            index++;
        }

        // Rotates the data list in place until item sits at that position. Example: selecting B in
        // A..G (index 1, middle 3) moves the last element to the front twice, giving
        // F,G,A,B,C,D,E.
        if (index != currentMiddleIndex)
        {
            if (index < currentMiddleIndex)
            {
                for (; index < currentMiddleIndex;)
                {
                    object tempCard = _dataProvider[_dataProvider.Count - 1];
                    _dataProvider.RemoveAt(_dataProvider.Count - 1);
                    _dataProvider.Insert(0, tempCard);
                    index++;
                }
            }
            if (index > currentMiddleIndex)
            {
                for (; index > currentMiddleIndex; )
                {
                    object tempCard = _dataProvider[0];
                    _dataProvider.RemoveAt(0);
                    _dataProvider.Add(tempCard);
                    index--;
                }
            }
        }

        Init(_dataProvider);
    }

    void SwitchCard(UIItemSimple cardItem, bool isLeft)
    {
        if (_dataProvider != null && _dataProvider.Count > 0)
        {
            int count = _dataProvider.Count;
            int n = 0;
            // mCurrentShowTowerCardIndex tracks the data index at the middle slot. The ring has
            // three slots below the middle and two above it. A card that wraps to slot 0 therefore
            // loads middle-3, and one that wraps to slot 5 loads middle+2. Adding count keeps the
            // modulo non-negative. Example with 10 items and middle 0: wrapping to slot 0 makes
            // the middle 9 and loads item 6.
            if (isLeft)
            {
                mCurrentShowTowerCardIndex = (mCurrentShowTowerCardIndex - 1 + count) % count;
                n = (mCurrentShowTowerCardIndex - 3 + count) % count;
            }
            else
            {
                mCurrentShowTowerCardIndex = (mCurrentShowTowerCardIndex + 1) % count;
                n = (mCurrentShowTowerCardIndex + 2) % count;
            }
            object poData = _dataProvider[n];
            SetCardIcon(cardItem, poData);
        }
    }

    public object GetSelectData()
    {
        // Returns a boxed 0 when no card sits at exactly m_t 3, for example during a scroll.
        object selectData = 0;

        for (int i = 0; i < ui_mCardItem.Length; i++)
        {
            if (ui_mCardItem[i].m_t == 3)
            {
                selectData = ui_mCardItem[i].GetData();
                break;
            }
        }

        return selectData;
    }

    void ResetList()
    {
        // Every card is deactivated here, and Init reactivates only as many as there are data
        // items.
        for (int i = 0; i < ui_mCardItem.Length; i++)
        {
            ui_mCardItem[i].Index = i;
            NGUITools.SetActive(ui_mCardItem[i].gameObject, false);
        }

        mCardItemChangeList.Clear();

        for (int i = 0; i < ui_mCardItem.Length; i++)
        {
            mCardItemChangeList.Add(ui_mCardItem[i]);
        }

        // Ascending m_t order makes the list position match the ring slot, which Init and
        // SetSelectItem rely on.
        mCardItemChangeList.Sort(CompareLessScrollValue);
    }

    public void Init(List<object> card)
    {
        mCurrentShowTowerCardIndex = 0;
        // The middle card is the one whose m_t is within 0.5 of 3. Its position in the sorted
        // list, wrapped by the data count, becomes the middle data index.
        for (int k = 0; k < mCardItemChangeList.Count && card.Count > 0; k++)
        {
            if (mCardItemChangeList[k].m_t <= 3.5 && mCardItemChangeList[k].m_t >= 2.5)
            {
                mCurrentShowTowerCardIndex = k % card.Count;
                break;
            }
        }

        // The i-th card in ring order gets data item i. With three items, only slots 0 to 2 are
        // filled and shown.
        for (int i = 0; i < card.Count && i < mCardItemChangeList.Count; i++)
        {

            UIItemSimple item = mCardItemChangeList[i];
            NGUITools.SetActive(item.gameObject, true);
            SetCardIcon(item, card[i]);                     
        }

        mCardItemChangeList.Clear();
        mLastMiddleItemIndex = 0;
        for (int i = 0; i < ui_mCardItem.Length; i++)
        {
            if (ui_mCardItem[i].m_t <= 3.5 && ui_mCardItem[i].m_t >= 2.5)
            {
                mLastMiddleItemIndex = i;
                break;
            }
        }
    }

    /// <summary>
    ///  0 屏幕中间 1 屏幕右侧 -1 屏幕左侧
    /// </summary>
    public int TestInCenterArea(Vector2 screenPos)
    {
        Vector3 vec = Vector3.zero;
        if (UICamera.mainCamera)
        {
            vec = UICamera.mainCamera.ScreenToWorldPoint(screenPos);
        }
        Vector3 localvec = this.transform.InverseTransformPoint(vec);
        // z is dropped so only the x and y extents of the center bounds decide the result.
        localvec.z = 0;
        bool isCenter = mCenterArea.Contains(localvec);
        if (isCenter)
            return 0;
        else if (localvec.x > 0)
            return 1;
        else
            return -1;
    }

    public void SetCardIcon( UIItemSimple cardItem, object data )
    {
        cardItem.OnRefreshData(data);
    }

    public void MoveLeft(float delta)
    {
        // Both directions add the signed delta. With mScrollFactor 0.0075 on a 1136-pixel-wide
        // screen, a 20-pixel drag moves 0.15 slots.
        mScrollValue += delta * mScrollFactor * mScreenFactor;
    }

    public void MoveRight(float delta)
    {
        mScrollValue += delta * mScrollFactor * mScreenFactor;
    }

    //左移动一个
    public void ScrollLeftOne()
    {
        mTweenSpeed = mMinScrollSpeed;
        // Math.Round rounds halves to even. From 3.5, a left step targets round(2.5) = 2 and a
        // right step targets round(4.5) = 4.
        mTweenScrollValue = (float)Math.Round(mScrollValue - 1);
        mTweenMoveTo = true;
    }

    //右移动一个
    public void ScrollRightOne()
    {
        mTweenSpeed = mMinScrollSpeed;
        mTweenScrollValue = (float)Math.Round(mScrollValue + 1);
        mTweenMoveTo = true;
    }


    public void SetScrollForceSpeed(float force)
    {
        // The distance is speed*t + 0.5*dump*t^2 with t = speed/dump, which equals
        // 1.5*speed^2/dump. Example: force 2000 gives speed 4.5, t 0.45 and a distance of about
        // 3.04, so from 0 the target is 3. The tween still runs at no less than mMinScrollSpeed.
        float speed = Math.Abs(force) * mScrollFactor * 0.3f;
        if (force > 0)
            mScrollForceSign = 1;
        else
            mScrollForceSign = -1;
        //根据力的方向来判断需要移动的方向
        if( speed > mMaxScrollSpeed ) {
            speed = mMaxScrollSpeed;
        }
        float tt = speed / mScrollDump;
        float value = speed * tt + 0.5f * mScrollDump * tt * tt;
        mTweenScrollValue = (float)Math.Round(mScrollValue + value * mScrollForceSign);
        mTweenSpeed = speed;
        if (mTweenSpeed < mMinScrollSpeed)
        {
            mTweenSpeed = mMinScrollSpeed;
        }
        if (mTweenScrollValue != mScrollValue)
        {
            mTweenMoveTo = true;
        }
    }

    public void StopScroll()
    {
        mTweenMoveTo = false;
    }

    public bool IsAnimationPlaying()
    {
        return mTweenMoveTo;
    }

    static int CompareGreatScrollValue(UIItemSimple x, UIItemSimple y)
    {
        if (x.m_t > y.m_t)
            return -1;
        else if (x.m_t < y.m_t)
            return 1;
        else
            return 0;
    }

    static int CompareLessScrollValue(UIItemSimple x, UIItemSimple y)
    {
        if (x.m_t > y.m_t)
            return 1;
        else if (x.m_t < y.m_t)
            return -1;
        else
            return 0;
    }

    void Update()
    {
        //tween in move
        if (mTweenMoveTo)
        {
            mScrollValue = iTween.FloatUpdate(mScrollValue, mTweenScrollValue, mTweenSpeed);

            // Snaps onto the target once within 0.01, so a whole-number target leaves the cards
            // exactly on their poses.
            if (Math.Abs(mScrollValue - mTweenScrollValue) < 0.01f)
            {
                mTweenMoveTo = false;
                mScrollValue = mTweenScrollValue;
            }
        }

        if (mLastScrollValue != mScrollValue)
        {
            // v is mScrollValue modulo 6 with its sign kept, because the cast and the integer
            // division drop whole turns. Example: 13.2 gives (2.2 - 2) * 6 = 1.2, and -7.5 gives
            // (-1.25 + 1) * 6 = -1.5.
            float v = (mScrollValue / 6 - (int)mScrollValue / 6) * 6;
            // A growing scroll value makes each card's m_t grow.
            bool isLeft = mScrollValue > mLastScrollValue;
            mCardItemChangeList.Clear();

            for (int i = 0; i < ui_mCardItem.Length; i++)
            {
                int index = mOrder[i];
                float lastScrollValue = ui_mCardItem[index].m_t;
                float currentScrollValue = v + i;

                // v lies in (-6, 6), so v + i lies in (-6, 11). One shift of 6 brings every value
                // into [0, 6].
                if (currentScrollValue > 6)
                {
                    currentScrollValue -= 6;
                }
                else if (currentScrollValue < 0)
                {
                    currentScrollValue += 6;
                }

                UpdateCardItem(ui_mCardItem[index], currentScrollValue);

                // A card whose m_t moved against the scroll direction has wrapped around the ring,
                // so it is collected for reloading.
                float deltaValue = lastScrollValue - ui_mCardItem[index].m_t;

                if (deltaValue > float.Epsilon && isLeft)
                {
                    mCardItemChangeList.Add(ui_mCardItem[index]);
                }
                else if (deltaValue < float.Epsilon && !isLeft)
                {
                    mCardItemChangeList.Add(ui_mCardItem[index]);
                }
            }

            // The sort order lines up successive SwitchCard calls, each of which moves the middle
            // index by one. When scrolling up by two in one frame, the card nearer the middle is
            // reported first and gets middle-4, and the other gets middle-5.
            if (isLeft)
            {
                mCardItemChangeList.Sort(CompareGreatScrollValue);

                for (int i = 0; i < mCardItemChangeList.Count; i++)
                {
                    if (OnCardItemChanged != null)
                    {
                        OnCardItemChanged.Invoke(mCardItemChangeList[i], isLeft);
                    }
                }
            }
            else
            {
                mCardItemChangeList.Sort(CompareLessScrollValue);

                for (int i = 0; i < mCardItemChangeList.Count; i++)
                {
                    if (OnCardItemChanged != null)
                    {
                        OnCardItemChanged.Invoke(mCardItemChangeList[i], isLeft);
                    }
                }
            }

            // Pairwise pass over panel depths. When a pair's depth order matches its z order,
            // their depths are swapped, so the card with the smaller local z takes the higher
            // depth and draws over the farther one.
            for (int i = 0; i < ui_mCardItem.Length; i++)
            {
                for (int j = ui_mCardItem.Length - 1; j > i; j--)
                {
                    UIPanel i_panel = ui_mCardItem[i].gameObject.GetComponent<UIPanel>();
                    UIPanel j_panel = ui_mCardItem[j].gameObject.GetComponent<UIPanel>();

                    if ((ui_mCardItem[i].gameObject.transform.localPosition.z > ui_mCardItem[j].gameObject.transform.localPosition.z && i_panel.depth > j_panel.depth) || (ui_mCardItem[i].gameObject.transform.localPosition.z < ui_mCardItem[j].gameObject.transform.localPosition.z && i_panel.depth < j_panel.depth))
                    {
                        int old = ui_mCardItem[i].gameObject.GetComponent<UIPanel>().depth;
                        ui_mCardItem[i].gameObject.GetComponent<UIPanel>().depth = ui_mCardItem[j].gameObject.GetComponent<UIPanel>().depth;
                        ui_mCardItem[j].gameObject.GetComponent<UIPanel>().depth = old;
                    }
                }
            }
        }

        mLastScrollValue = mScrollValue;
    }

    int mCurrentShowTowerCardIndex = 0;
    float mDragButtonDis = 0;
    public float DragCritical = 1.0f;
    float mLastDragDeltaX = 0;
    float mDragButtonTimes = 0;
    float mDragSpeed = 0;
    GameObject mCurrentHeroAvatarObj = null;
    void HandleDragButtonDrag(GameObject go, Vector2 delta)
    {
        // Drags are ignored until their summed x distance since the press reaches DragCritical.
        mDragButtonDis += delta.x;
        if (Math.Abs(mDragButtonDis) < DragCritical)
            return;

        if (delta.x > 0)
        {
            MoveRight(delta.x);
            // A reversal of direction restarts the timer that is read on release.
            if (mLastDragDeltaX < 0)
            {
                mDragButtonTimes = Time.realtimeSinceStartup;
            }
        }
        else if (delta.x < 0)
        {
            MoveLeft(delta.x);
            if (mLastDragDeltaX > 0)
            {
                mDragButtonTimes = Time.realtimeSinceStartup;
            }
        }

        // Pixels per second of the latest drag step. It becomes the fling force on release.
        mDragSpeed = delta.x / Time.deltaTime;
        mLastDragDeltaX = delta.x;
    }

    void HandleDragButtonPress(GameObject go, bool state)
    {
        if (state)
        {
            mDragButtonDis = 0;
            mDragButtonTimes = Time.realtimeSinceStartup;
            StopScroll();
        }
        else
        {
            // After more than a second since the press or the last reversal, the speed is divided
            // by that time. For example, 600 over 2 s becomes 300.
            float deltaTime = Time.realtimeSinceStartup - mDragButtonTimes;
            if (deltaTime > 1.0f)
            {
                mDragSpeed /= deltaTime;
            }
            SetScrollForceSpeed(mDragSpeed);
            mDragSpeed = 0;
        }
    }

    Vector3 position1 = new Vector3(-240, 0, 125);
    Vector3 scale1 = new Vector3(0.8f, 0.8f, 1f);
    /// <summary>
    /// Slots 1 and 7 have alpha 0, so cards fade out as they near either end of the ring. When
    /// there are six cards, Awake overwrites these positions and scales.
    /// </summary>
    float alpha1 = 0;

    Vector3 position2 = new Vector3(-160, 0, 0);
    Vector3 scale2 = new Vector3(0.8f, 0.8f, 1f);
    float alpha2 = 1.0f;

    Vector3 position3 = new Vector3(-80, 0, -125);
    Vector3 scale3 = new Vector3(0.9f, 0.9f, 1f);
    float alpha3 = 1.0f;

    Vector3 position4 = new Vector4(0, 0, -500);
    Vector3 scale4 = new Vector3(1f, 1f, 1f);
    float alpha4 = 1.0f;

    Vector3 position5 = new Vector3(80, 0, -250);
    Vector3 scale5 = new Vector3(0.9f, 0.9f, 1f);
    float alpha5 = 1.0f;

    Vector3 position6 = new Vector3(160, 0, 50);
    Vector3 scale6 = new Vector3(0.8f, 0.8f, 1f);
    float alpha6 = 1.0f;

    Vector3 position7 = new Vector3(240, 0, 250);
    Vector3 scale7 = new Vector3(0.8f, 0.8f, 1f);
    float alpha7 = 0;

    public int differenceX = 80;
    public float differenceScale = 0.1f;

    /// <summary>
    /// a picks a pair of neighbouring poses, floor(a)+1 and floor(a)+2, and a = 6 uses the last
    /// pair at weight 1. Example: a = 2.5 lies halfway between pose 3 and the middle pose 4.
    /// </summary>
    public void UpdateCardItem(UIItemSimple item , float a )
    {
        Vector3 p;
        Vector3 s;
        float Alpha;
        float lerpValue;
        if (a < 1)
        {
            lerpValue = a;
            p = Vector3.Lerp(position1, position2, lerpValue);
            s = Vector3.Lerp(scale1, scale2, lerpValue);
            Alpha = Mathf.Lerp(alpha1, alpha2, lerpValue);
        }
        else if (a < 2)
        {
            lerpValue = a-1;
            p = Vector3.Lerp(position2, position3, lerpValue);
            s = Vector3.Lerp(scale2, scale3, lerpValue);
            Alpha = Mathf.Lerp(alpha2, alpha3, lerpValue);
        }
        else if (a < 3)
        {
            lerpValue = a - 2;
            p = Vector3.Lerp(position3, position4, lerpValue);
            s = Vector3.Lerp(scale3, scale4, lerpValue);
            Alpha = Mathf.Lerp(alpha3, alpha4, lerpValue);
        }
        else if (a < 4)
        {
            lerpValue = a - 3;
            p = Vector3.Lerp(position4, position5, lerpValue);
            s = Vector3.Lerp(scale4, scale5, lerpValue);
            Alpha = Mathf.Lerp(alpha4, alpha5, lerpValue);
        }
        else if (a < 5)
        {
            lerpValue = a - 4;
            p = Vector3.Lerp(position5, position6, lerpValue);
            s = Vector3.Lerp(scale5, scale6, lerpValue);
            Alpha = Mathf.Lerp(alpha5, alpha6, lerpValue);
        }
        else
        {
            lerpValue = a - 5;
            p = Vector3.Lerp(position6, position7, lerpValue);
            s = Vector3.Lerp(scale6, scale7, lerpValue);
            Alpha = Mathf.Lerp(alpha6, alpha7, lerpValue);
        }
        item.transform.localPosition = p;
        item.transform.localScale = s;
        var panel = item.gameObject.GetComponent<UIPanel>();
        panel.alpha = Alpha;
        // Next frame, Update compares against this stored m_t to find wrapped cards, and the
        // selection code reads it too.
        item.m_t = a;
    }
}
