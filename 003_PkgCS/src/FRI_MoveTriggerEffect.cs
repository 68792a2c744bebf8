/*
 * Moves an effect along a level path, one node at a time. The constructor gathers every path from
 * LevelMgr and finds the segment on each path nearest the skill location. It keeps the nearest
 * results and starts moving from the first one. Inside the fBTime to fLastTime frame window,
 * TickTraj moves the position from vtB toward node NodeNum - i, then moves on to the next lower
 * node when it arrives. If no path is found, Flag is cleared and the effect never moves.
 */
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;
using System;
using System.Collections.Generic;

public class FRI_MoveTriggerEffect : FRI_TrajEffect
{
    /// <summary>
    /// Nearest-segment result for one path: the path, the distance found, the index of the
    /// segment's first node, and the start position.
    /// </summary>
    public struct DisIndex
    {
        public BaseLine Le;
        public double Dis;
        public int NodeNum;
        public Vector3 Pos;
    }

    /// <summary>
    /// Distance covered per frame. A leg takes distance / Speed frames, so a 1.1-unit leg takes 5
    /// frames.
    /// </summary>
    protected float Speed = 0.22f;
    private Vector3 vtSt1 = new Vector3();
    /// <summary>
    /// Start point of the current leg. It moves to each node as the node is reached.
    /// </summary>
    private Vector3 vtB;
    private int NodeNum = -1;
    /// <summary>
    /// Count of legs finished. The next node is NodeNum - i, so movement runs toward node 0.
    /// </summary>
    private int i = 0;
    /// <summary>
    /// Frame at which the current leg began. It grows by each finished leg's duration.
    /// </summary>
    private float Useframe = 0;
    private bool Flag = true;
    private List<DisIndex> LtDsIx = new List<DisIndex>();
    public FRI_MoveTriggerEffect(FrameSkillEffectControl ufi, SkillContext skillcontext, EffectContext effectcontext)
        : base(ufi, skillcontext, effectcontext)
    {
        EndEffect = false;
        InitTraj();
        LtDsIx = FindLineForTarget(skillcontext.location, skillcontext.skillInfo.skillData.fAoeDistance);
        
        if(LtDsIx.Count == 0)
        {
            UnityEngine.Debug.LogError("技能释放地点无法找到路径");
            Flag = false;
        }
        else
        {
            i = 0;
            Useframe = 0;
            // Pos is the skill location itself when a nearest segment was found, so the motion
            // starts from where the skill was cast.
            vtB = LtDsIx[0].Pos;
            NodeNum = LtDsIx[0].NodeNum;
        }        
    }

    public override void Tick()
    {
        base.Tick();
    }

    public override void TickTraj(ulong frame)
    {
        if(Flag)
        {
            if (null != resTraj.traj && frame >= Const.secondToFrame(fxData.fBTime) && frame <= Const.secondToFrame(fxData.fLastTime))
            {
                // Stops once the node index leaves the path, for example after passing node 0.
                if (!LtDsIx[0].Le.GetNode(NodeNum - i, out vtSt1)) return;     
           
                float time = Vector3.Distance(vtB, vtSt1) / Speed;
                // Example: a 1.1-unit leg at Speed 0.22 lasts 5 frames, so 2 frames in, the
                // position is 40% along. Lerp clamps at the node, which is what lets the equality
                // check below be reached.
                postion = Vector3.Lerp(vtB, vtSt1, (frame - Useframe) / time);
                rotation = Quaternion.LookRotation(vtSt1 - vtB);
                if(postion == vtSt1)
                {
                    ++i;
                    vtB = vtSt1;
                    Useframe += time;
                }                
                dirty = true;
            }
        } 
    }

    //查找最近边的接口
    //返回一个边的List     
    public List<DisIndex> FindLineForTarget(Vector3 vt3, float Scope)
    {
        List<DisIndex> Lt = new List<DisIndex>();
        List<DisIndex> Lt1 = new List<DisIndex>();
        List<BaseLine> LtLine = new List<BaseLine>();
        int PathID = 1;
        // Path IDs are read from 1 upward until GetPath returns null, so a gap in the IDs ends the
        // scan.
        while (SingletonObj<LevelMgr>.Get().GetPath(PathID) != null)
        {
            LtLine.Add(SingletonObj<LevelMgr>.Get().GetPath(PathID));
            ++PathID;
        }  
        //查找每条边上离目标最近的位置
        int TmpCount = 0;
        while (TmpCount < LtLine.Count)
        {
            // 100000 is the starting distance. A path with fewer than two nodes keeps it, along
            // with NodeNum -1 and a zero Pos.
            double Tmp = 100000;
            int Num = -1;
            Vector3 Tmpvt = new Vector3();
            for (int j = 0; j < LtLine[TmpCount].GetNodeCount(); j++)
            {
                Vector3 vtJ = new Vector3();
                Vector3 vtJJ = new Vector3();
                // The loop stops at the last node, because node j + 1 no longer exists there.
                if (!LtLine[TmpCount].GetNode(j, out vtJ) || !LtLine[TmpCount].GetNode(j + 1, out vtJJ))
                    break;
                // The comparison is strict, so among segments at equal distance the first one
                // wins.
                if (Tmp > VDMath.GetNearestDistance(vtJ, vtJJ, vt3))
                {
                    Tmp = VDMath.GetNearestDistance(vtJ, vtJJ, vt3);
                    Num = j;
                    Tmpvt = vt3;
                }
            }
            DisIndex ds = new DisIndex();
            ds.Dis = Tmp;
            ds.NodeNum = Num;
            ds.Le = LtLine[TmpCount];
            ds.Pos = Tmpvt;
            Lt.Add(ds);
            ++TmpCount;
        }
        //取出距离最近的边
        int TmpCount2 = 0;
        // Each of the three passes finds the same minimum in the unchanged Lt, so every path at
        // that distance is added three times. The constructor reads only element 0.
        while (TmpCount2 < 3)
        {
            double Tmp = 100000;
            for (int i = 0; i < Lt.Count; i++)
            {
                if (Lt[i].Dis <= Tmp)
                    Tmp = Lt[i].Dis;
            }
            for (int i = 0; i < Lt.Count; i++)
            {
                if (Lt[i].Dis == Tmp)
                {
                    Lt1.Add(Lt[i]);
                }
            }
            ++TmpCount2;
        }
        return Lt1;
    }
    
}
