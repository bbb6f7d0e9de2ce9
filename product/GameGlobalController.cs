public class GameGlobalController
{
    // Read by ImgScale: while true, a pinch blocks dragging even with no zoom target.
    public static bool GamePlay;
}
