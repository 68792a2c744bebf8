/*
 * Finds tutorial target objects in a UI tree and reads parts of a tutorial's command string. Find
 * searches the children depth first. A child matches on its name, on that name with "(Clone)"
 * added, or, when the name is a number, on a tower or button id held by one of four slot
 * components. Find returns the first match, or null if there is none. The two Get methods look up
 * the tutorial through TutorialDataManager and split its command on '|'.
 */
using System;
using UnityEngine;

public class TutorialUtil : MonoBehaviour
{
    static public GameObject Find(GameObject root, string objName)
    {
        GameObject target = null;
        // The root is matched by name only; the numeric id checks apply only to its children.
        if (root.name == objName || root.name == (objName + "(Clone)"))
            return root;

        for (int i = 0; i < root.transform.childCount; i++)
        {
            GameObject obj = root.transform.GetChild(i).gameObject;
            int targetTowerId;
            // Each child is checked for a numeric id match first, then for a name match, and only
            // then searched further down. A matching id on a shallow child therefore wins over a
            // name match deeper in the tree.
            if (int.TryParse(objName, out targetTowerId))
            {
                if (obj.GetComponent<TowerBagItemSlot>() != null)
                {
                    if (obj.GetComponent<TowerBagItemSlot>().GetTowerInfo() != null)
                    {
                        if (targetTowerId == obj.GetComponent<TowerBagItemSlot>().GetTowerInfo().BaseInfo.wId)
                        {
                            return obj;
                        }
                    }

                }
                if (obj.GetComponent<AvailableTowerItemSlot>() != null)
                {
                    if (obj.GetComponent<AvailableTowerItemSlot>().GetTowerCardData() != null)
                    {
                        if (targetTowerId == obj.GetComponent<AvailableTowerItemSlot>().GetTowerCardData().ResID)
                        {
                            return obj;
                        }
                    }

                }
                if (obj.GetComponent<BuildHudUiButton>() != null)
                {
                    if (targetTowerId == obj.GetComponent<BuildHudUiButton>().buttonType)
                    {
                        return obj;
                    }
                }
                if (obj.GetComponent<SkillButtonItemSlot>() != null)
                {
                    if (targetTowerId == obj.GetComponent<SkillButtonItemSlot>().GetTowerId())
                    {
                        return obj;
                    }
                }
            }
            if (obj.name == objName || obj.name == (objName + "(Clone)"))
            {
                target = obj;
                break;
            }
            else
            {
                // The search goes down into this child. A null result moves on to the next
                // sibling, and a hit stops the loop.
                obj = TutorialUtil.Find(obj, objName);

            }
            if (obj == null)
            {
                continue;
            }
            else
            {
                target = obj;
                break;
            }

        }
        return target;
    }

    /// <summary>
    /// 获得指定指引的操作目标
    /// </summary>
    /// <param name="tutorialId">指引id</param>
    static public string GetTutorialOperateTarget(uint tutorialId)
    {
        TutorialData tutorialData = ResDataSingleton<TutorialDataManager>.Instance().GetTutorialData(tutorialId);
        if (tutorialData == null)
        {
            return "";
        }

        TutorialTriggerData triggerData = ResDataSingleton<TutorialDataManager>.Instance().GetTutorialTriggerDataByTutorialId(tutorialId);
        if (tutorialData.free != 0 && triggerData.flagId <= 200)
        {//免费并且是在预记录的指引前
            return "";
        }

        string command = tutorialData.command;
        // The target is the last '-' part of the second '|' segment. For example, "a|b-c-d" gives
        // "d". A command without a '|' gives "".
        string[] commandArray = command.Split(new char[] { '|' });
        if (commandArray.Length >= 2)
        {
            string[] targetParts = commandArray[1].Split(new char[] { '-' });
            return targetParts[targetParts.Length - 1];
        }

        return "";
    }

    static public string GetTutorialCommandPrefix(uint tutorialId)
    {
        TutorialData tutorialData = ResDataSingleton<TutorialDataManager>.Instance().GetTutorialData(tutorialId);
        if (tutorialData == null)
        {
            return "";
        }

        string command = tutorialData.command;
        string[] commandArray = command.Split(new char[] { '|' });
        // Split always returns at least one element, so the first segment exists. For an empty
        // command it is "".
        return commandArray[0];
    }
}
