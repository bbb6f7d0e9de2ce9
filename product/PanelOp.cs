// Message keys of the panels, sent through MessageManager.
public enum PanelOp
{
    AniEndLoginAward
}
