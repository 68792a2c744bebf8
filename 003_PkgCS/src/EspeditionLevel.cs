/// <summary>
/// 远征的首领关卡：按首领关卡的规则进行（普通远征关卡见 EspeditionNormalLevel）。
/// </summary>
public class EspeditionLevel : Assets.Scripts.Scripts3D.GUI.Boss.BossLevel
{
}
