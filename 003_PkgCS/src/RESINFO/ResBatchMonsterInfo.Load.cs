/*
 * Fills one ResBatchMonsterInfo record from a TdrReadBuf by reading its fields one after another
 * in a fixed order: ids and wave/batch numbers, timing, health and movement, rewards, combat
 * stats, asset names, skills and crit settings. The single load method first settles which version
 * to read against, then calls one typed read per field and stops at the first read that fails. The
 * order of the read calls is the binary layout of the record, so adding, removing or reordering a
 * read changes what every later field receives.
 */
using tsf4g_tdr_csharp;

namespace RESINFO {

  //批模型配置
  public partial class ResBatchMonsterInfo : tsf4g_csharp_interface {

    /// <summary>
    /// Returns TDR_NO_ERROR only after every field has been read, otherwise the first error met.
    /// Fields are assigned in place as they are read, so a failure part way through leaves earlier
    /// fields holding new values and later fields holding whatever they held before the call.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
      // Called before the first read so that every field below is decoded with the same buffer
      // setting, whichever state the buffer arrived in.
      srcBuf.disableEndian();
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      // A cutVer of 0 means no version was requested, and a value above CURRVERSION is capped.
      // With, say, CURRVERSION 5, both 0 and 9 become 5, while 3 is kept. Past the check below,
      // cutVer is not consulted again, so every field is read whatever version was asked for.
      if (0 == cutVer || CURRVERSION < cutVer) {
        cutVer = CURRVERSION;
      }
      // Runs after the clamp, so a cutVer of 0 can never fail here; only an explicit version below
      // BASEVERSION is rejected, and it is rejected before anything is read from the buffer.
      if (BASEVERSION > cutVer) {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      // First field of the record. At two bytes per UInt16 and four per Int32, the four UInt16
      // fields from here plus the four Int32 delays after them take 24 bytes.
      ret = srcBuf.readUInt16(ref this.wIndex);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
      ret = srcBuf.readUInt16(ref this.wArea);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //波次 从1开始的绝对值
									ret = srcBuf.readUInt16(ref this.wLevel);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //批次  相对波次
									ret = srcBuf.readUInt16(ref this.wBatch);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //刷怪延时
									ret = srcBuf.readInt32(ref this.iLevelStartDelay);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //每波开始后多久刷出第一批。
									ret = srcBuf.readInt32(ref this.iStartDelay);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //结束
									ret = srcBuf.readInt32(ref this.iAllDeadDelay);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //组间延时
									ret = srcBuf.readInt32(ref this.iGroupDelay);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //同组间延时
									ret = srcBuf.readUInt16(ref this.wEachDelay);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //起始分组
									ret = srcBuf.readUInt8(ref this.bStartIndex);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
									// Read as a single unsigned byte, so the count can only range
									// from 0 to 255.
									ret = srcBuf.readUInt8(ref this.bMonsterCnt);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //预制怪起始下标
									ret = srcBuf.readInt16(ref this.nPrefebIndex);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //预制怪最大下标
									ret = srcBuf.readInt16(ref this.nPrefebMaxIndex);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //多级血量 System.Int32[3]
  for(int i0=0; i0<3; i0++) {
      // Exactly three Int32 values are read, 12 bytes in all, and each is written straight into Hp
      // by reference. Hp must therefore already be allocated with at least three elements before
      // load is called, or indexing throws instead of returning an error code.
      ret = srcBuf.readInt32(ref this.Hp[i0]);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {	
            return ret;
      }
  }

  //移动速度
									ret = srcBuf.readFloat(ref this.fSpeed);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //金币
									ret = srcBuf.readInt16(ref this.nGetCoin);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //时间
									ret = srcBuf.readInt16(ref this.nGetTime);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //怪物攻击TOWER的力量 防御值(力量*0.2)
									ret = srcBuf.readInt16(ref this.nAttackPoint);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //攻击间隔  毫秒
									ret = srcBuf.readInt16(ref this.nAttackInterval);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //脚底部位偏移坐标  以下为碰撞检测使用信息
									ret = srcBuf.readUInt16(ref this.wOffsetX);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //脚底部位偏移坐标
									ret = srcBuf.readUInt16(ref this.wOffsetY);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //碰撞半径
									ret = srcBuf.readUInt16(ref this.wRadius);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //基础积分
									ret = srcBuf.readUInt32(ref this.dwBaseScore);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //移动类型 此ID值指向MoveTypeDefine
  ret = srcBuf.readUInt16(ref this.wMoveType);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //预制路径INDEX
  ret = srcBuf.readUInt16(ref this.wPathIndex);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //塔吸引力的INDEX
  ret = srcBuf.readUInt8(ref this.bWaypointIndex);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //受到塔攻击的基准值
  ret = srcBuf.readUInt8(ref this.bAttackBasePoint);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //怪物类型
  ret = srcBuf.readUInt16(ref this.wMonsterType);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //怪物参数集INDEX
  ret = srcBuf.readUInt16(ref this.wMonsterParamIndex);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //怪物分组 相对波次
  ret = srcBuf.readUInt8(ref this.bGroup);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //等级
  ret = srcBuf.readUInt32(ref this.dwMonsterLevel);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //是否是boss
  ret = srcBuf.readUInt8(ref this.bIsBoss);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //炸塔事件延时
  ret = srcBuf.readInt32(ref this.iDestroyTowerEventDelay);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //炸塔事件炸塔数
  ret = srcBuf.readUInt8(ref this.bDestroyTowerNumber);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //炸塔事件塔选择概率
  ret = srcBuf.readUInt16(ref this.wGenProbability);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //本批怪物击杀奖励
  ret = srcBuf.readInt32(ref this.iBatchCoin);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //捕获奖励金币比例
  ret = srcBuf.readUInt16(ref this.wCaptureCoinRatio);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //怪物战士能力值
  ret = srcBuf.readInt32(ref this.iBattleAbt);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //怪物刷新标志
  ret = srcBuf.readInt8(ref this.chSpawnFlag);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //路线节点刷新的路线索引
  ret = srcBuf.readInt8(ref this.chPathNodeSpawnPathIndex);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //怪物死亡后会否产出奖励
  ret = srcBuf.readInt8(ref this.chGenReward);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //对应需要的怪物星级
  ret = srcBuf.readInt32(ref this.iAntiStar);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //购买价格
  ret = srcBuf.readInt32(ref this.iPrice);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //组队色化 0用自己的1用queen的
  ret = srcBuf.readInt8(ref this.chUseGroupColor);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //逃跑血量
									ret = srcBuf.readInt32(ref this.iFleeHpPercent);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
									// Float read directly after the Int32 flee threshold, so the
									// two flee settings sit next to each other in the buffer.
									ret = srcBuf.readFloat(ref this.fFleeSpeed);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //出生点刷出周期设置
									ret = srcBuf.readInt32(ref this.iBornCycleID);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //怪物智力值（动画时间）
									ret = srcBuf.readInt32(ref this.iIQ);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //怪物种类
									ret = srcBuf.readInt32(ref this.iMonsterCategory);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //警戒范围
									ret = srcBuf.readFloat(ref this.fAlertRange);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //主动攻击范围
									ret = srcBuf.readFloat(ref this.fAttackRange);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //混沌攻击力
									ret = srcBuf.readInt32(ref this.iChaosAttackPoint);

      // Starts a run of nine Int32 attack values. This run begins with the chaos value, while the
      // penetration and defence runs below end with it. Code that lines these groups up by element
      // must follow this read order rather than assume the same position in each group.
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //物理攻击力
									ret = srcBuf.readInt32(ref this.iPhysicalAttackPoint);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //法力攻击力
									ret = srcBuf.readInt32(ref this.iMagicAttackPoint);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //火焰攻击
									ret = srcBuf.readInt32(ref this.iFlameAttackPoint);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //冰冻攻击
									ret = srcBuf.readInt32(ref this.iIceAttackPoint);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //风暴攻击
									ret = srcBuf.readInt32(ref this.iStormAttackPoint);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //闪光攻击
									ret = srcBuf.readInt32(ref this.iFlashAttackPoint);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //纯净攻击
									ret = srcBuf.readInt32(ref this.iPureAttackPoint);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //腐毒攻击
									ret = srcBuf.readInt32(ref this.iPoisonAttackPoint);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //物理穿透
									ret = srcBuf.readInt32(ref this.iPhysicalPenetration);

      // Second run of nine Int32 values. Physical and magic come first, then the same elemental
      // order as the attack run, with chaos moved to the end.
      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //法力穿透
									ret = srcBuf.readInt32(ref this.iMagicPenetration);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //火焰穿透
									ret = srcBuf.readInt32(ref this.iFlamePenetration);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //冰冻穿透
									ret = srcBuf.readInt32(ref this.iIcePenetration);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //风暴穿透
									ret = srcBuf.readInt32(ref this.iStormPenetration);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //闪光穿透
									ret = srcBuf.readInt32(ref this.iFlashPenetration);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //纯净穿透
									ret = srcBuf.readInt32(ref this.iPurePenetration);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //腐毒穿透
									ret = srcBuf.readInt32(ref this.iPoisonPenetration);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //混沌穿透
									ret = srcBuf.readInt32(ref this.iChaosPenetration);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //物理暴击
									ret = srcBuf.readInt32(ref this.iPhysicalCrit);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //法术暴击
									ret = srcBuf.readInt32(ref this.iMagicCrit);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //物理防御
									ret = srcBuf.readInt32(ref this.iPhysicalDefence);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //魔法防御
									ret = srcBuf.readInt32(ref this.iMagicDefence);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //火焰防御
									ret = srcBuf.readInt32(ref this.iFlameDefence);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //冰冻防御
									ret = srcBuf.readInt32(ref this.iIceDefence);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //风暴防御
									ret = srcBuf.readInt32(ref this.iStormDefence);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //闪光防御
									ret = srcBuf.readInt32(ref this.iFlashDefence);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //纯净防御
									ret = srcBuf.readInt32(ref this.iPureDefence);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //腐毒防御
									ret = srcBuf.readInt32(ref this.iPoisonDefence);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //混沌防御
									ret = srcBuf.readInt32(ref this.iChaosDefence);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //buff命中
									ret = srcBuf.readInt32(ref this.iBuffHit);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //击晕防御
									ret = srcBuf.readInt32(ref this.iStunDefense);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //减速防御
									ret = srcBuf.readInt32(ref this.iSlowDefense);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //沉默防御
									ret = srcBuf.readInt32(ref this.iSilenceDefense);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //迷惑防御
									ret = srcBuf.readInt32(ref this.iConfusionDefense);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //放逐防御
									ret = srcBuf.readInt32(ref this.iBanishDefense);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //模型名称
  int cs32 = 32;
  ret = srcBuf.readCString(ref this.szMeshName, cs32);


      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //贴图名
  int cs33 = 32;
  ret = srcBuf.readCString(ref this.szTextureName, cs33);


      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //图标
  int cs34 = 32;
  ret = srcBuf.readCString(ref this.szIconName, cs34);


      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //名称
  int cs35 = 32;
  ret = srcBuf.readCString(ref this.szStName, cs35);


      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //缩放比例
									ret = srcBuf.readFloat(ref this.fScale);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //配置AI
  int cs36 = 32;
  ret = srcBuf.readCString(ref this.szAI, cs36);


      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //大招技能
									ret = srcBuf.readInt32(ref this.iSkill0);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //普攻技能1
									ret = srcBuf.readInt32(ref this.iSkill1);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //普攻技能2
									ret = srcBuf.readInt32(ref this.iSkill2);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //普攻技能3
									ret = srcBuf.readInt32(ref this.iSkill3);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //普攻技能4
									ret = srcBuf.readInt32(ref this.iSkill4);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //普攻技能5
									ret = srcBuf.readInt32(ref this.iSkill5);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //普攻技能6
									ret = srcBuf.readInt32(ref this.iSkill6);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //普攻技能7
									ret = srcBuf.readInt32(ref this.iSkill7);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //普攻技能8
									ret = srcBuf.readInt32(ref this.iSkill8);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //普攻技能9
									ret = srcBuf.readInt32(ref this.iSkill9);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //暴击类型1
									ret = srcBuf.readInt32(ref this.iType1);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //暴击参数1
									ret = srcBuf.readInt32(ref this.iArgument1);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //暴击概率1
									ret = srcBuf.readInt32(ref this.iProb1);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //暴击类型2
									ret = srcBuf.readInt32(ref this.iType2);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //暴击参数2
									ret = srcBuf.readInt32(ref this.iArgument2);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //暴击概率2
									ret = srcBuf.readInt32(ref this.iProb2);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //暴击类型3
									ret = srcBuf.readInt32(ref this.iType3);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //暴击参数3
									ret = srcBuf.readInt32(ref this.iArgument3);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //暴击概率3
									ret = srcBuf.readInt32(ref this.iProb3);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
  //FSM操作AI使用的参数
									ret = srcBuf.readInt32(ref this.iFSMAI);

      if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
        return ret;
      }
      // Every failing read has already returned, so ret reaching this point always equals
      // TDR_NO_ERROR.
      return ret;
    }

  }
}
