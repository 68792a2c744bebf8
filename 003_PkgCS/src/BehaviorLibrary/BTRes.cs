/*
 * Builds behavior trees from a JSON text resource. Init loads the text through ResText and parses
 * it once into aiData, which CreateGameBT implementations read, so Init must run first. Each JSON
 * object becomes a node whose "type" string names a BehaviorLibrary class, created by reflection.
 * Composites get one child per nested object, actions and event actions get a delegate found by
 * their "func" name plus integer "param" values, and decorators get parameters and a single child.
 * AIDataRes picks a tree by its top-level key and places the nodes under an ActorAI root selector.
 */
using System;
using UnityEngine;
using LitJson;
using BehaviorLibrary;

/// <summary>
/// 行为树资源，加载完成后存储行为树的Json数据，
/// 创建行为树时，不必每次重新解析
/// </summary>
namespace BehaviorLibrary
{
    public abstract class BTRes : ResText
    {
        public BTRes(string name):base(name)
        {
        }

        /// <summary>
        /// Hides ResText.Init instead of overriding it, so it runs only when called on a
        /// BTRes-typed reference. It loads the text through the base and then parses it.
        /// </summary>
        public bool Init(ResBundle rb)
        {
            base.Init(rb);
            aiData = JsonMapper.ToObject(GetText());
            return true;
        }

        public abstract Behavior CreateGameBT(string name);

        protected void CreateBTRoot( Composite root, JsonData node )
        {
            // Every key of the tree object becomes one root child, in key order, without checking
            // whether its value is an object.
            root._behaviors = new BehaviorComponent[node.Keys.Count];
            int index = 0;
            foreach (string key in node.Keys)
            {
                root._behaviors[index] = CreateBTChild(node[key], key);
                index++;
            }
        }

        public static BehaviorComponent CreateClass(string className)
        {
            BehaviorComponent bc = null;

            if (null == className)
                return bc;
            try
            {
                Type classType = Type.GetType("BehaviorLibrary." + className);
                if (null != classType)
                {
                    bc = Activator.CreateInstance(classType) as BehaviorComponent;
                }
            }
            catch (Exception e)
            {
                Util.Log(e.ToString());
            }

            return bc;
        }

        protected BehaviorComponent CreateBTChild(JsonData node, string name)
        {
            // Returns null for a node that is not an object or whose type cannot be created. The
            // casts below pick one branch per node, trying composite first, then actor action,
            // event action and decorator.
            BehaviorComponent bc = null;
            if (null != node && node.IsObject)
            {
                JsonData type = null;
                try
                {
                    type = node["type"];
                }
                catch (Exception e)
                {
                    Util.Log(name + " not have type element " + e);
                }

                string elementType = type.ToString();
                if (null == elementType)
                    return bc;

                //Create Instances
                bc = CreateClass(elementType);

                if (null != bc)
                {
                    Composite cposite = bc as Composite;
                    ActorAIAction action = bc as ActorAIAction;
                    Decorator decorator = bc as Decorator;
                    EventAction eventAction = bc as EventAction;

                    //Composite
                    if (null != cposite)
                    {
                        // Room is left for every key but one, which is taken to be the "type"
                        // entry. Only keys whose values are objects fill slots, in key order.
                        cposite._behaviors = new BehaviorComponent[node.Keys.Count-1];
                        int index = 0;
                        foreach (string key in node.Keys)
                        {
                            if (node[key].IsObject)
                            {
                                cposite._behaviors[index] = CreateBTChild(node[key], key);
                                index++;
                            }
                        }
                    }
                    else if (null != action)
                    {

                        // Function
                        JsonData func = node["func"];
                        if (null != func)
                        {
                            string funName = func.ToString();
                            // The delegate is looked up by name through Actor3D, and the name is
                            // kept as the node's description.
                            action._Action = ActorAI.CreateAction(funName);
                            action.description = funName;
                        } else
                            Util.LogError("Error Function No function  " + name);

                        foreach (string key in node.Keys)
                        {
                            // Only the first array-valued "param" key is read. A non-integer entry
                            // is logged and leaves 0 in its slot.
                            if (key == "param" && node[key].IsArray)
                            {
                                JsonData param = node[key];
                                action.param = new int[param.Count];

                                for (int index = 0; index < param.Count; index++)
                                {
                                    JsonData json = param[index];
                                    if (json.IsInt)
                                        action.param[index] = (int)json;
                                    else
                                        Util.LogError("Error type");
                                }
                                break;
                            }
                        }

                    }
                    else if (null != eventAction)
                    {
                        // Function
                        JsonData func = node["func"];
                        if (null != func)
                        {
                            string funName = func.ToString();
                            // Event action delegates come from GameEventMgr rather than from the
                            // actor.
                            eventAction._Action = GameEventMgr.CreateAction(funName);
                            eventAction.description = funName;
                        }
                        else
                            Util.LogError("Error Function No function  " + name);

                        foreach (string key in node.Keys)
                        {
                            if (key == "param" && node[key].IsArray)
                            {
                                JsonData param = node[key];
                                eventAction.param = new int[param.Count];

                                for (int index = 0; index < param.Count; index++)
                                {
                                    JsonData json = param[index];
                                    if (json.IsInt)
                                        eventAction.param[index] = (int)json;
                                    else
                                        Util.LogError("Error type");
                                }
                                break;
                            }
                        }
                    }
                    else if (null != decorator)
                    {
                        int count = 0;
                        foreach (string key in node.Keys)
                        {
                            if (key == "param" && node[key].IsArray)
                            {
                                JsonData param = node[key];
                                // Decorator parameters stop at the first non-integer entry,
                                // leaving later slots at 0. Init is called once the parameters are
                                // filled.
                                decorator.paramCount = param.Count;
                                decorator.param = new int[param.Count];

                                for (int index = 0; index < param.Count; index++)
                                {
                                    JsonData json = param[index];
                                    if (json.IsInt)
                                    {
                                        decorator.param[index] = (int)json;
                                    }
                                    else
                                    {
                                        Util.LogError("Error  param " + name +"  "+ elementType);
                                        break;
                                    }
                                }
                                decorator.Init();
                            }

                            // Each object-valued key becomes the child. If there are several, the
                            // last one is kept and the count check below logs an error.
                            if (node[key].IsObject)
                            {
                                decorator._Behavior = CreateBTChild(node[key], key);
                                count++;
                            }
                        }

                        if (count == 0 || count > 1)
                        {
                            Util.LogError("Eror child count " + name);
                        }
                    }
                }
            }

            return bc;
        }

        protected JsonData aiData;
    }

}

public class AIDataRes : BTRes
{
    public AIDataRes(string name) : base(name)
    {
    }

    public override Behavior CreateGameBT(string key)
    {
        // Logs and returns null for an unknown key. Otherwise it builds a fresh ActorAI tree on
        // every call, so separate trees never share node instances.
        if(!aiData.Keys.Contains(key))
        {
            Util.LogError("Error key Value ... "+key);
            return null;
        }

        JsonData value = aiData[key];
        if (null != value && value.IsObject)
        {
            Behavior ai = new ActorAI();
            CreateBTRoot(ai._Root, value);
            return ai;
        }

        return null;
    }

}
