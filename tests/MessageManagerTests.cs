using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MessageManagerTests
{
    MessageManager messages = new MessageManager();
    List<string> heard = new List<string>();

    [Fact]
    public void PayloadsReachListenersOfTheirTypesOnly()
    {
        messages.AddListener(LittleGame.SendNum, () => heard.Add("none"));
        messages.AddListener<string>(LittleGame.SendNum, num => heard.Add("string " + num));
        messages.AddListener<int>(LittleGame.SendNum, num => heard.Add("int " + num));
        messages.AddListener<string, bool>(LittleGame.SendNum, (num, value) => heard.Add("two " + num + value));

        messages.Dispatch(LittleGame.SendNum);
        messages.Dispatch<string>(LittleGame.SendNum, "7");
        messages.Dispatch<string, bool>(LittleGame.SendNum, "7", true);

        Assert.Equal(new[] { "none", "string 7", "two 7True" }, heard);
    }

    [Fact]
    public void EqualValuesOfTwoEnumTypesAreSeparateKeys()
    {
        // Both are 0.
        messages.AddListener(PanelOp.AniEndLoginAward, () => heard.Add("panel"));

        messages.Dispatch(LittleGame.SendZoom);

        Assert.Empty(heard);
    }

    [Fact]
    public void AHandlerAddedTwiceFiresTwiceAndOneRemoveDropsOne()
    {
        MessageManager.MessageEvent<int> handler = id => heard.Add("id " + id);
        messages.AddListener(LittleGame.SendShowTitle, handler);
        messages.AddListener(LittleGame.SendShowTitle, handler);
        messages.Dispatch(LittleGame.SendShowTitle, 1);
        messages.RemoveListener(LittleGame.SendShowTitle, handler);
        messages.Dispatch(LittleGame.SendShowTitle, 2);

        Assert.Equal(new[] { "id 1", "id 1", "id 2" }, heard);
    }

    [Fact]
    public void AListenerAddedDuringADispatchWaitsForTheNext()
    {
        messages.AddListener<GameObject>(LittleGame.SendDragItem, first =>
        {
            heard.Add("first");
            messages.AddListener<GameObject>(LittleGame.SendDragItem, late => heard.Add("late"));
        });

        messages.Dispatch<GameObject>(LittleGame.SendDragItem, null);
        Assert.Equal(new[] { "first" }, heard);
        messages.Dispatch<GameObject>(LittleGame.SendDragItem, null);
        Assert.Equal(new[] { "first", "first", "late" }, heard);
    }
}
