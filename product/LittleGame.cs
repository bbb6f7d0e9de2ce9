// Message keys of the little games' UI, sent through MessageManager.
public enum LittleGame
{
    SendZoom,
    SendCanDrag,
    SendMoveUI,
    SendDragItem,
    SendHitItem,
    SendShowTitle,
    SendNum,
    SendPress
}
