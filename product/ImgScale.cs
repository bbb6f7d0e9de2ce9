/*
 * Adds pinch-to-zoom for one object chosen from listTargetGo. Zoom messages choose the target: the
 * first listed object that asks for zoom holds it until that same object asks to stop. Each frame,
 * Update turns the change in distance between two touches into a uniform scale change on the
 * target, clamped to min and max. It also broadcasts whether dragging is allowed: true when there
 * are no touches, or when there is no target outside gameplay, and false when a second finger
 * lands.
 */
using System.Collections.Generic;
using UnityEngine;

public class ImgScale : MonoBehaviour
{

    [SerializeField]
    private float min = 0.5f;
    [SerializeField]
    private float max = 1.2f;
    bool isTwoTouch = false;
    private Vector2 firstTouch;
    private Vector2 secondTouch;
    private float twoTouchDistance;
    private float lastDistance;
    private Transform image;
    public bool isCanZoom;

    public List<GameObject> listTargetGo;
   public  GameObject target = null;

    void Start()
    {
        image = this.transform;
        MessageManager.Instance.AddListener<bool, GameObject>(LittleGame.SendZoom, Zoom);
        
    }

    void Zoom(bool isZoom,GameObject go)
    {
        // Objects not in the list are ignored, and so is a zoom request while another target is
        // held.
        if (listTargetGo.Contains(go))
        {
            if (isZoom)
            {
                if (target == null)
                {
                    target = go;
                }
            }
            else
            {
                if (target == go)
                {
                    target = null;
                }
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount == 0)
        {
            MessageManager.Instance.Dispatch<bool>(LittleGame.SendCanDrag, true);
            return;
        }

        // With gameplay on and no target, execution falls through, so a second finger still sends
        // the can't-drag message even though nothing scales.
        if (target == null && !GameGlobalController.GamePlay)
        {
            MessageManager.Instance.Dispatch<bool>(LittleGame.SendCanDrag, true);
            return;
        }

        if (Input.touchCount > 1)
        {

            // Resetting lastDistance when the second finger lands makes the first scaling frame
            // start from zero change.
            if (Input.GetTouch(1).phase == TouchPhase.Began)
            {
                isTwoTouch = true;
                firstTouch = Input.touches[0].position;
                secondTouch = Input.touches[1].position;
                lastDistance = Vector2.Distance(firstTouch, secondTouch);
                MessageManager.Instance.Dispatch<bool>(LittleGame.SendCanDrag, false);
            }

            if (isTwoTouch && target != null)
            {
                firstTouch = Input.touches[0].position;
                secondTouch = Input.touches[1].position;

                twoTouchDistance = Vector2.Distance(firstTouch, secondTouch);

                Vector3 lastScale = new Vector3(target.transform.localScale.x, target.transform.localScale.y, 1);
                // Every 100 pixels of spread adds 1 to the scale: touches moving from 200 to 250
                // pixels apart add 0.5, so 1.0 becomes 1.5 and is then clamped to 1.2 with the
                // default max.
                float addNum = (twoTouchDistance - lastDistance) / 100.0f;
                Vector3 tempNum = new Vector3(addNum, addNum, 0);
                target.transform.localScale = lastScale + tempNum;
                target.transform.localScale = new Vector3(Mathf.Clamp(target.transform.localScale.x, min, max), Mathf.Clamp(target.transform.localScale.y, min, max), 1);
                lastDistance = twoTouchDistance;
            }

            // Zooming stops only when the second touch ends.
            if (Input.GetTouch(1).phase == TouchPhase.Ended)
            {
                isTwoTouch = false;
                firstTouch = Vector3.zero;
                secondTouch = Vector3.zero;
            }
        }
    }

    private void OnDestroy()
    {
        // The singleton outlives this component, so without this removal it would keep invoking
        // Zoom after destruction.
        MessageManager.Instance.RemoveListener<bool, GameObject>(LittleGame.SendZoom,Zoom);
    }
}
