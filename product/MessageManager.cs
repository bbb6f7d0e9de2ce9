/*
 * Provides a lazily created singleton event bus keyed by enum values. Each key maps to a list of
 * delegates of any arity, stored as object. Listeners register with AddListener and must
 * unregister with the RemoveListener overload of the same signature. Dispatch walks the key's
 * list, casts each entry to the delegate type matching its own argument types, and calls only the
 * entries that match. Dispatching a key that has no listeners does nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// 类型的对应的方法
// 才有修改消息字典的方式，来确定需要呼出那个类型方法
// 使用到的消息机制，使用的是 C# 本身自带的委托与事件

public class MessageManager
{
    // 私有的静态实例子
    private static MessageManager _instance;


    // 使用字典来存储 事件类型与对应操作事件的方法
    Dictionary<System.Enum, List<object>> dicParameter;

    public static MessageManager Instance
    {
        get
        {
            // Created on first access, with no lock around this check.
            if (_instance == null)
            {
                _instance = new MessageManager();
            }
            return _instance;
        }


    }

    public MessageManager()
    {
        dicParameter = new Dictionary<System.Enum, List<object>>();
    }

    //---------------Dispatch------------------------

    public void Dispatch(System.Enum eType)
    {
        if (dicParameter.ContainsKey(eType))
        {
            List<object> tempList = dicParameter[eType];
            // iMax is read once, so a listener added during a dispatch is not called in that pass.
            for (int i = 0, iMax = tempList.Count; i < iMax; i++)
            {
                MessageEvent tempEvent = tempList[i] as MessageEvent;
                if (tempEvent != null)//存在委托事件，调用委托事件
                    tempEvent();
            }
        }
    }

    // 分发带一个参数的
    public void Dispatch<T>(System.Enum eType, T t1)
    {
        if (dicParameter.ContainsKey(eType))
        {
            List<object> tempList = dicParameter[eType];
            for (int i = 0, iMax = tempList.Count; i < iMax; i++)
            {
                // as yields null for any other delegate type, such as a MessageEvent<int> or a
                // two-argument listener under a key dispatched with a string, so mismatches are
                // skipped without throwing.
                MessageEvent<T> tempEvent = tempList[i] as MessageEvent<T>;
                if (tempEvent != null)
                    tempEvent(t1);
            }
        }
    }


    // 分发带2个参数的
    public void Dispatch<T1, T2>(System.Enum eType, T1 t1, T2 t2)
    {
        if (dicParameter.ContainsKey(eType))
        {
            List<object> tempList = dicParameter[eType];
            for (int i = 0, iMax = tempList.Count; i < iMax; i++)
            {
                MessageEvent<T1, T2> tempEvent = tempList[i] as MessageEvent<T1, T2>;
                if (tempEvent != null)
                    tempEvent(t1, t2);
            }
        }
    }

    //--------------Dispatch-----------------------

    //--------------AddListener----------------------

    public void AddListener(System.Enum eType, MessageEvent mEvent)
    {
        AddListenerBase(eType, mEvent);
    }

    public void AddListener<T>(System.Enum eType, MessageEvent<T> mEvent)
    {
        AddListenerBase(eType, mEvent);
    }

    public void AddListener<T1, T2>(System.Enum eType, MessageEvent<T1, T2> mEvent)
    {
        AddListenerBase(eType, mEvent);
    }

    //-------------AddListener-----------------------

    //------------RemoveListener---------------------

    public void RemoveListener(System.Enum eType, MessageEvent mEvent)
    {
        RemoveListenerBase(eType, mEvent);
    }

    public void RemoveListener<T>(System.Enum eType, MessageEvent<T> mEvent)
    {
        RemoveListenerBase(eType, mEvent);
    }

    public void RemoveListener<T1, T2>(System.Enum eType, MessageEvent<T1, T2> mEvent)
    {
        RemoveListenerBase(eType, mEvent);
    }

    //---------------RemoveListener------------------
    // 移除字典里的事件类型对应的事件方法
    private void RemoveListenerBase(System.Enum eType, object obj)
    {
        if (dicParameter.ContainsKey(eType))
        {
            // Delegates compare equal when they have the same method and target, so a freshly
            // built delegate removes the registered one. Only the first match goes, and the key
            // stays even when its list is empty.
            dicParameter[eType].Remove(obj);
        }
    }

    //--------------------AddListener----------------
    private void AddListenerBase(System.Enum eType, object obj)
    {
        // Duplicates are kept, so adding the same delegate twice makes it fire twice per dispatch.
        if (dicParameter.ContainsKey(eType))
        {
            dicParameter[eType].Add(obj);
        }
        else
        {
            List<object> tempList = new List<object>();
            tempList.Add(obj);
            dicParameter.Add(eType, tempList);
        }
    }



    // 显示注册了哪些 枚举 对应的事件集合
    public void ShowCurrentRegisterEnum()
    {
        if (dicParameter != null)
        {
            foreach (var item in dicParameter)
            {
                // The count includes listeners of every arity under the key.
                Debug.Log(item.Key.ToString() + "  :  " + item.Value.Count);
            }
        }
    }


    //提供无参数的委托
    public delegate void MessageEvent();
    //提供有一个参数的委托
    public delegate void MessageEvent<T>(T t1);
    //提供有两个参数的委托
    public delegate void MessageEvent<T1, T2>(T1 t1, T2 t2);
}
