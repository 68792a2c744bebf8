/*
 * Applies a skill's area effect as a physics trigger that does the skill's work on a timer and on
 * contact. Init sizes a kinematic capsule trigger from the skill data and resets the counters.
 * Each Tick runs DoState, which ends the effect after existFrame and calls DoWork once or every
 * TriggerTime interval. OnTriggerEnter writes an entering actor into the shared SkillContext as
 * target and calls DoWork(true) if camp and state checks pass.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D.Core.FSM;

/// <summary>
/// 表现逻辑：状态机
/// </summary>
public class TriggerEffect : UBehaviorEx
{
    //上下文
    public SkillContext skillContext;
    //刚体与碰撞体
    private Rigidbody rig = null;
    private CapsuleCollider box = null;
    //触发间隔
    public ulong _TriggerTime = 0;

    /// <summary>
    /// One-shot guard: with a TriggerTime of 0, DoWork runs on the first DoState call only.
    /// </summary>
    public bool _flag = true;
    //计数器
    public ulong _Farme = 0;
    //生命周期
    private ulong _LastTime = 0, _WorkFarme = 0;
    //是否能触发
    private bool _TriggerFlag = false;
    /// <summary>
    /// Becomes true in the first DoState call whose frame plus one exceeds existFrame; Tick then
    /// stops, but OnTriggerEnter does not check it.
    /// </summary>
    public bool TriggerFlag
    {
        get { return _TriggerFlag; }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(SkillContext context)
    {
        skillContext = context;
        if (this.cashGameobject.GetComponent<Rigidbody>() == null)
            rig = cashGameobject.AddComponent<Rigidbody>();
        else
            rig = cashGameobject.GetComponent<Rigidbody>();
        if (this.GetComponent<CapsuleCollider>() == null)
            box = cashGameobject.AddComponent<CapsuleCollider>();
        else
            box = this.GetComponent<CapsuleCollider>();
        // On this return the layer, kinematic settings, radius and counters keep their earlier
        // values.
        if (box == null || rig == null || null == skillContext.skillInfo)
            return;

        //设置图层
        this.gameObject.layer = LayerMask.NameToLayer("Trigger");
        //关闭重力
        rig.isKinematic = true;
        rig.useGravity = false;
        //设置半径
        box.radius = skillContext.skillInfo.skillData.fAoeDistance;
        box.isTrigger = true;
        _TriggerTime = (ulong)skillContext.skillInfo.skillData.TriggerTime;
        _LastTime = skillContext.existFrame;
        _TriggerFlag = false;
        _WorkFarme = 0;
        _Farme = 0;
        _flag = true;
        transform.position = new Vector3(10000, 10000, 10000);
    }

    //每帧更新
    public void Tick(ulong frame)
    {
        if (_TriggerFlag)
            return;
        DoState(frame);
    }

    //触发器检测
    private void OnTriggerEnter(Collider colldier)
    {
        if (null != colldier.gameObject.transform.parent)
            if (colldier.gameObject.transform.parent.GetComponent<Actor3D>() != null)
            {
                skillContext.targetActor = colldier.gameObject.transform.parent.GetComponent<Actor3D>();

                // The camp list comes from a fresh context holding only the source actor and
                // skill, so the target set above does not affect it.
                List<int> CampList = FsmConstFunc.SelectCampAndType(new SkillContext() { srcActor = skillContext.srcActor, skillInfo =skillContext.skillInfo }, -1);

                if (CampList.Count > 0)
                {
                    // The loop does not stop at a match, so a camp listed twice calls DoWork
                    // twice.
                    for (int i = 0; i < CampList.Count;i++)
                    {
                        if ((int)skillContext.targetActor.GetSelfCamp() == CampList[i])
                        {
                            if (FsmConstFunc.SkillToUnit(skillContext.targetActor, skillContext.skillInfo))
                            {
                                if (!skillContext.targetActor.skillEffectContorl.HaveStateType(StateDataType.StateFly) && !skillContext.targetActor.skillEffectContorl.HaveStateType(StateDataType.StateFlyBack))
                                    DoWork(true);
                            }
                        }
                    }
                }
            }
    }
    
    public void OnTriggerExit(Collider colldier)
    {
    }
    public void OnTriggerStay(Collider colldier)
    {
    }

    public void DoState(ulong frame)
    {

        // With existFrame 10, Tick(10) makes frame 11, sets the flag and still does this call's
        // work; the next Tick returns at once.
        frame++;
        if (frame > _LastTime)
            _TriggerFlag = true;

        if (_TriggerTime == 0)
        {
            if (_flag)
            {
                DoWork();
                _flag = false;
            }
        }
        else
        {
            _WorkFarme++;
            // TriggerTime is divided by 1000 first, so 500 becomes 0.5 seconds; the counter
            // restarts at zero each time it reaches that frame count.
            if (_WorkFarme >= Const.secondToFrame((float)_TriggerTime / 1000))
            {
                _WorkFarme = 0;
                DoWork();
            }
        }
    }

    public void DoWork(bool falg = false)
    {
        if (null != skillContext.srcActor)
        {
            if (skillContext.srcActor.IsActive())
            {
                // The skill gets the trigger's current position as location; the bool passed on is
                // true for contact calls and false for timed ones.
                skillContext.location = this.transform.position;
                if (!falg)
                    skillContext.skillInfo.DoWork(skillContext, null, false);
                else
                    skillContext.skillInfo.DoWork(skillContext, null, true);
            }
        }
    }
}
