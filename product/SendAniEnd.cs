using UnityEngine;

public class SendAniEnd : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void AniEnd()
    {
        // This has no payload, so only listeners registered with the parameterless MessageEvent
        // receive it.
        MessageManager.Instance.Dispatch(PanelOp.AniEndLoginAward);
    }
}
