using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class UIScaleChange : MonoBehaviour
{
    float m_Time = 0.5f;
    // Start is called before the first frame update
    void Start()
    {
        // Loops forever between scales 1 and 0, 0.5 s each way, starting by growing to 1.
        MyPingPong(0f, 1f);
    }

    void MyPingPong(float from, float to)
    {
        transform.DOScale(to, m_Time).OnComplete(() =>
        {
            MyPingPong(to, from);
        });
    }

}
