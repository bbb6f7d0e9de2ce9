using System;
using System.Collections.Generic;
using System.IO;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// Each test destroys what it made and removes its listeners from the process-wide hub.
public class PartTests : IDisposable
{
    List<GameObject> made = new List<GameObject>();
    List<Action> cleanup = new List<Action>();

    // DOTween's updater component exists before the tests' frames, as after a scene's first tween.
    static PartTests()
    {
        new GameObject("Tweened").transform.DOScale(1, 0);
    }

    GameObject Make(string name)
    {
        GameObject go = new GameObject(name);
        made.Add(go);
        return go;
    }

    T Add<T>() where T : MonoBehaviour, new()
    {
        return Make(typeof(T).Name).AddComponent<T>();
    }

    List<T> Listen<T>(Enum key)
    {
        List<T> heard = new List<T>();
        MessageManager.MessageEvent<T> listener = heard.Add;
        MessageManager.Instance.AddListener(key, listener);
        cleanup.Add(() => MessageManager.Instance.RemoveListener(key, listener));
        return heard;
    }

    // Frames of 1/32 s.
    static void Play(float seconds)
    {
        for (float played = 0; played < seconds; played += 1 / 32f)
            MonoBehaviour.PlayFrame(1 / 32f);
    }

    public void Dispose()
    {
        foreach (GameObject go in made)
            UnityEngine.Object.Destroy(go);
        foreach (Action action in cleanup)
            action();
        Input.touches = new Touch[0];
    }

    [Fact]
    public void DropUIAndResetPosReturnsToItsStartAfterRelease()
    {
        DropUIAndResetPos drop = Add<DropUIAndResetPos>();
        drop.transform.position = new Vector3(5, 5, 0);
        Play(1 / 32f);
        PointerEventData pointer = new PointerEventData { delta = new Vector2(10, 20) };

        drop.OnPointerDown(pointer);
        drop.OnDrag(pointer);
        Assert.Equal(new Vector3(15, 25, 0), drop.transform.position);
        drop.OnPointerUp(pointer);
        Play(0.3f);

        Assert.Equal(new Vector3(5, 5, 0), drop.transform.position);
    }

    [Fact]
    public void MoveUISendMsgSendsItsTransformWhereItWasDropped()
    {
        List<Transform> moved = Listen<Transform>(LittleGame.SendMoveUI);
        MoveUISendMsg move = Add<MoveUISendMsg>();
        Play(1 / 32f);
        PointerEventData pointer = new PointerEventData { delta = new Vector2(3, 4) };

        move.OnPointerDown(pointer);
        move.OnDrag(pointer);
        move.OnPointerUp(pointer);

        Assert.Same(move.transform, Assert.Single(moved));
        Assert.Equal(new Vector3(3, 4, 0), move.transform.position);
    }

    [Fact]
    public void ImgScalePinchesTheClaimedTargetAndBlocksDraggingMeanwhile()
    {
        DragUI picture = Add<DragUI>();
        GameObject other = Make("Other");
        ImgScale imgScale = Add<ImgScale>();
        imgScale.listTargetGo = new List<GameObject> { picture.gameObject, other };
        Play(1 / 32f);

        MessageManager.Instance.Dispatch<bool, GameObject>(LittleGame.SendZoom, true, imgScale.gameObject);
        Assert.Null(imgScale.target);
        MessageManager.Instance.Dispatch<bool, GameObject>(LittleGame.SendZoom, true, picture.gameObject);
        MessageManager.Instance.Dispatch<bool, GameObject>(LittleGame.SendZoom, false, other);
        Assert.Same(picture.gameObject, imgScale.target);

        Touch first = new Touch { phase = TouchPhase.Stationary, position = new Vector2(0, 0) };
        Input.touches = new[] { first, new Touch { phase = TouchPhase.Began, position = new Vector2(100, 0) } };
        Play(1 / 32f);
        Input.touches = new[] { first, new Touch { phase = TouchPhase.Moved, position = new Vector2(150, 0) } };
        Play(1 / 32f);
        Assert.Equal(new Vector3(1.2f, 1.2f, 1), picture.transform.localScale);
        Input.touches = new[] { first, new Touch { phase = TouchPhase.Moved, position = new Vector2(10, 0) } };
        Play(1 / 32f);
        Assert.Equal(new Vector3(0.5f, 0.5f, 1), picture.transform.localScale);

        PointerEventData pointer = new PointerEventData { delta = new Vector2(10, 0) };
        picture.OnDrag(pointer);
        Assert.Equal(Vector3.zero, picture.transform.position);
        Input.touches = new Touch[0];
        Play(1 / 32f);
        picture.OnDrag(pointer);
        Assert.Equal(new Vector3(10, 0, 0), picture.transform.position);
    }

    [Fact]
    public void RotateAutoTurnsBySpeedEachSecond()
    {
        RotateAuto rotate = Add<RotateAuto>();
        rotate.speed = 90;

        Play(1);

        Assert.Equal(90, rotate.transform.localEulerAngles.z);
    }

    [Fact]
    public void SendAniEndSendsTheAnimationsEnd()
    {
        int ends = 0;
        MessageManager.MessageEvent listener = () => ends++;
        MessageManager.Instance.AddListener(PanelOp.AniEndLoginAward, listener);
        cleanup.Add(() => MessageManager.Instance.RemoveListener(PanelOp.AniEndLoginAward, listener));

        Add<SendAniEnd>().gameObject.SendMessage("AniEnd");

        Assert.Equal(1, ends);
    }

    [Fact]
    public void SendDropItemGOSendsTheDraggedObject()
    {
        List<GameObject> items = Listen<GameObject>(LittleGame.SendDragItem);
        GameObject dragged = Make("Dragged");

        Add<SendDropItemGO>().OnDrop(new PointerEventData { pointerDrag = dragged });

        Assert.Same(dragged, Assert.Single(items));
    }

    [Fact]
    public void SendHitNameSendsTheOthersName()
    {
        List<string> names = Listen<string>(LittleGame.SendHitItem);
        GameObject ball = Make("Ball");

        Add<SendHitName>().gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { transform = ball.transform });

        Assert.Equal(new[] { "Ball" }, names);
    }

    [Fact]
    public void SendIDTipsSendsItsIDOnEachEnable()
    {
        List<int> ids = Listen<int>(LittleGame.SendShowTitle);
        SendIDTips tips = Add<SendIDTips>();
        tips.gameObject.SetActive(false);
        tips.ID = 9;

        tips.gameObject.SetActive(true);
        tips.gameObject.SetActive(false);
        tips.gameObject.SetActive(true);

        Assert.Equal(new[] { 0, 9, 9 }, ids);
    }

    [Fact]
    public void SendNumPlaysTheClickThenSendsNum()
    {
        Add<AudioManager>().clips = new[] { new AudioClip { name = "click" } };
        SendNum sendNum = Add<SendNum>();
        sendNum.num = "4";
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        string heard = null;
        MessageManager.MessageEvent<string> listener = num => heard = output + num;
        MessageManager.Instance.AddListener(LittleGame.SendNum, listener);
        cleanup.Add(() => MessageManager.Instance.RemoveListener(LittleGame.SendNum, listener));

        sendNum.OnPointerClick(new PointerEventData());
        Console.SetOut(console);

        Assert.Equal("PlayOneShot click" + Environment.NewLine + "4", heard);
    }

    [Fact]
    public void SendPressGOSendsItselfDownThenUp()
    {
        List<(GameObject, bool)> presses = new List<(GameObject, bool)>();
        MessageManager.MessageEvent<GameObject, bool> listener = (go, down) => presses.Add((go, down));
        MessageManager.Instance.AddListener(LittleGame.SendPress, listener);
        cleanup.Add(() => MessageManager.Instance.RemoveListener(LittleGame.SendPress, listener));

        SendPressGO press = Add<SendPressGO>();
        press.OnPointerDown(new PointerEventData());
        press.OnPointerUp(new PointerEventData());

        Assert.Equal(new[] { (press.gameObject, true), (press.gameObject, false) }, presses);
    }

    [Fact]
    public void TipsImgScaleTweenShakesInBurstsFourSecondsApart()
    {
        TipsImgScaleTween tips = Add<TipsImgScaleTween>();
        Transform key = tips.keyImgTranRoot = Make("KeyImg").transform;
        Transform text = tips.tipsTextTranRoot = Make("TipsText").transform;
        Play(1 / 16f);

        bool turned = false;
        bool scaled = false;
        for (int frame = 0; frame < 80; frame++)
        {
            Play(1 / 32f);
            turned |= key.localEulerAngles.z != 0;
            scaled |= text.localScale.x != 1;
        }
        Assert.True(turned && scaled);
        Assert.Equal(0, key.localEulerAngles.z);
        Assert.Equal(new Vector3(1, 1, 1), text.localScale);

        Play(1.4375f);
        Assert.Equal(new Vector3(1, 1, 1), text.localScale);
        Play(0.125f);
        Assert.NotEqual(new Vector3(1, 1, 1), text.localScale);
    }

    [Fact]
    public void TweenScaleEnlargesThenCallsBackOrShrinksAway()
    {
        TweenScale enlarge = Add<TweenScale>();
        enlarge.isJustEnlarge = true;
        enlarge.transform.localScale = Vector3.zero;
        float calledAt = 0;
        enlarge.SetInfo(() => calledAt = enlarge.transform.localScale.x);
        TweenScale shrink = Add<TweenScale>();
        shrink.transform.localScale = Vector3.zero;
        shrink.SetInfo(() => calledAt = -1);

        Play(0.5f);
        Assert.Equal(new Vector3(1, 1, 1), shrink.transform.localScale);
        Play(0.5f);
        Assert.True(shrink == null);
        Assert.False(enlarge == null);
        Play(0.5f);
        Assert.True(enlarge == null);
        Assert.Equal(1, calledAt);
    }

    [Fact]
    public void UIScaleChangeGrowsAndShrinksForEver()
    {
        UIScaleChange change = Add<UIScaleChange>();
        change.transform.localScale = Vector3.zero;

        Play(0.5f);
        Assert.Equal(new Vector3(1, 1, 1), change.transform.localScale);
        Play(0.5f);
        Assert.Equal(Vector3.zero, change.transform.localScale);
        Play(0.5f);
        Assert.Equal(new Vector3(1, 1, 1), change.transform.localScale);
    }
}
