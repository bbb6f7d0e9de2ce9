// The host's part, as Unity would do it for the scripts: prints a loaded sheet, builds a small
// scene on the stand-in engine, plays about five seconds of frames and delivers the input that
// Unity's event system, physics and animator would.
using System;
using System.Collections.Generic;
using ExcelOperation;
using UnityEngine;
using UnityEngine.EventSystems;

class Program
{
    static List<GameObject> scene = new List<GameObject>();

    static void Main(string[] args)
    {
        ExcelTable table = ExcelLoad.Load(args[0]);
        for (int i = 0; i < table.RowCount; i++)
        {
            ExcelRow row = table.GetRow(i);
            string[] cells = new string[row.Count];
            for (int j = 0; j < row.Count; j++)
                cells[j] = row.GetColumn(j).columnData;
            Console.WriteLine(string.Join("\t", cells));
        }

        MessageManager messages = MessageManager.Instance;
        bool canDrag = true;
        messages.AddListener<bool, GameObject>(LittleGame.SendZoom, (zoom, go) => Debug.Log("SendZoom " + zoom + " " + go.name));
        messages.AddListener<bool>(LittleGame.SendCanDrag, value =>
        {
            if (value != canDrag)
                Debug.Log("SendCanDrag " + value);
            canDrag = value;
        });
        messages.AddListener<Transform>(LittleGame.SendMoveUI, moved => Debug.Log("SendMoveUI " + moved.name + " at " + moved.position));
        messages.AddListener<GameObject>(LittleGame.SendDragItem, item => Debug.Log("SendDragItem " + item.name));
        messages.AddListener<string>(LittleGame.SendHitItem, hitName => Debug.Log("SendHitItem " + hitName));
        messages.AddListener<int>(LittleGame.SendShowTitle, id => Debug.Log("SendShowTitle " + id));
        messages.AddListener<string>(LittleGame.SendNum, num => Debug.Log("SendNum " + num));
        messages.AddListener<GameObject, bool>(LittleGame.SendPress, (go, down) => Debug.Log("SendPress " + go.name + " " + down));
        messages.AddListener(PanelOp.AniEndLoginAward, () => Debug.Log("AniEndLoginAward"));

        // The scene: each object is filled in, as an inspector would, before it is activated.
        AudioManager audio = Add<AudioManager>("Audio");
        audio.clips = new[] { new AudioClip { name = "click (blank placeholder)" } };
        DropUIAndResetPos drop = Add<DropUIAndResetPos>("DropUI");
        drop.transform.position = new Vector3(100, 100, 0);
        MoveUISendMsg move = Add<MoveUISendMsg>("MoveUI");
        SendDropItemGO dropTarget = Add<SendDropItemGO>("DropTarget");
        SendNum sendNum = Add<SendNum>("NumButton");
        sendNum.num = "7";
        SendPressGO press = Add<SendPressGO>("PressButton");
        GameObject picture = Add<DragUI>("Picture").gameObject;
        ImgScale imgScale = Add<ImgScale>("ImgScale");
        imgScale.listTargetGo = new List<GameObject> { picture };
        SendHitName hit = Add<SendHitName>("HitTarget");
        SendAniEnd aniEnd = Add<SendAniEnd>("LoginAward");
        SendIDTips idTips = Add<SendIDTips>("Title");
        idTips.ID = 3;
        RotateAuto rotate = Add<RotateAuto>("Rotate");
        TipsImgScaleTween tips = Add<TipsImgScaleTween>("Tips");
        tips.tipsTextTranRoot = new GameObject("TipsText").transform;
        tips.keyImgTranRoot = new GameObject("KeyImg").transform;
        TweenScale tweenScale = Add<TweenScale>("Reward");
        tweenScale.isJustEnlarge = true;
        tweenScale.transform.localScale = Vector3.zero;
        UIScaleChange scaleChange = Add<UIScaleChange>("Blink");
        foreach (GameObject go in scene)
            go.SetActive(true);

        tweenScale.SetInfo(() => Debug.Log("TweenScale callback"));
        Play(0.5f);

        PointerEventData pointer = new PointerEventData { delta = new Vector2(40, 30) };
        drop.OnPointerDown(pointer);
        drop.OnDrag(pointer);
        Debug.Log("DropUI dragged to " + drop.transform.position);
        drop.OnPointerUp(pointer);
        move.OnPointerDown(pointer);
        move.OnDrag(pointer);
        move.OnPointerUp(pointer);
        dropTarget.OnDrop(new PointerEventData { pointerDrag = move.gameObject });
        sendNum.OnPointerClick(pointer);
        press.OnPointerDown(pointer);
        Play(0.25f);
        press.OnPointerUp(pointer);

        messages.Dispatch<bool, GameObject>(LittleGame.SendZoom, true, picture);
        Touch first = new Touch { phase = TouchPhase.Stationary, position = new Vector2(100, 100) };
        Input.touches = new[] { first, new Touch { phase = TouchPhase.Began, position = new Vector2(200, 100) } };
        Play(0.0625f);
        Input.touches = new[] { first, new Touch { phase = TouchPhase.Moved, position = new Vector2(215, 100) } };
        Play(0.0625f);
        Input.touches = new Touch[0];
        Play(0.0625f);

        hit.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { transform = new GameObject("Ball").transform });
        aniEnd.gameObject.SendMessage("AniEnd");
        idTips.gameObject.SetActive(false);
        idTips.gameObject.SetActive(true);
        Play(4f);

        Debug.Log("DropUI position " + drop.transform.position);
        Debug.Log("MoveUI position " + move.transform.position);
        Debug.Log("Rotate z angle " + rotate.transform.localEulerAngles.z);
        Debug.Log("Picture scale " + picture.transform.localScale);
        Debug.Log("KeyImg z angle " + tips.keyImgTranRoot.localEulerAngles.z);
        Debug.Log("TipsText scale " + tips.tipsTextTranRoot.localScale);
        Debug.Log("Blink scale " + scaleChange.transform.localScale);
        Debug.Log("Reward destroyed " + (tweenScale == null));
        messages.ShowCurrentRegisterEnum();
    }

    static T Add<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        scene.Add(go);
        return go.AddComponent<T>();
    }

    // Frames of 1/16 s.
    static void Play(float seconds)
    {
        for (float played = 0; played < seconds; played += 0.0625f)
            MonoBehaviour.PlayFrame(0.0625f);
    }
}
