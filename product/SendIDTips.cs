using UnityEngine;

public class SendIDTips : MonoBehaviour
{
    public int ID;
    private void OnEnable()
    {
        // This fires on every enable, not just the first activation.
        MessageManager.Instance.Dispatch<int>(LittleGame.SendShowTitle, ID);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
