/*
 * Adapts a layout built for a 1080x1920 portrait screen to taller screens by shrinking horizontal
 * positions and scales. Start records the screen size once and calls UIUpdate, which compares
 * height-to-width ratios. Screens that are relatively wider than the base are left untouched. On
 * the others, cells, side walls, title, top bar and boxes are narrowed by the ratio, and several y
 * positions are set to fixed values.
 */
using UnityEngine;

public class UIChange : MonoBehaviour
{
    private float baseHeight = 1920; // your target height
    private float baseWidth = 1080; // your target width
    private float screenHeight;
    private float screenWidth;
    private float baseAspect;
    private float screenAspect;
    public Transform right;
    public Transform left;
    public Transform topTitle;
    public Transform top;
    public Transform rightBox;
    public Transform leftBox;
    public Transform buttom;
    public Transform[] cells;
    // Use this for initialization
    void Start()
    {
        baseAspect = (baseHeight / baseWidth);
        screenHeight = Screen.height;
        screenWidth = Screen.width;
        screenAspect = (screenHeight / screenWidth);

        UIUpdate();
    }
    public void UIUpdate()
    {
        // Worked case: the base is 1920/1080 ≈ 1.778, and a 1080x2340 screen gives 2.167 and a
        // ratio of about 0.82. A 4:3 screen (1.333) returns here. An exact 16:9 screen continues
        // with ratio 1, which only applies the fixed y positions below.
        if (baseAspect > screenAspect) return;
        float ratio = baseAspect / screenAspect;
        // Every call multiplies again, so calling UIUpdate twice shrinks everything twice.
        GameManager.instance.increamentInyPos *= ratio;

        foreach (Transform t in cells)
        {
            t.position = new Vector3(t.position.x * ratio, t.position.y, 0);
            t.localScale = new Vector3(t.localScale.x * ratio, t.localScale.y * ratio, 1);
        }
        left.position = new Vector3(left.position.x * ratio, left.position.y, 0);
        right.position = new Vector3(right.position.x * ratio, right.position.y, 0);
        topTitle.position = new Vector3(topTitle.position.x, 3.9f, 0);
        topTitle.localScale = new Vector3(topTitle.localScale.x * ratio, topTitle.localScale.y, 1);
        top.position = new Vector3(top.position.x * ratio, 0.08f, 0);
        top.localScale = new Vector3(top.localScale.x * ratio, top.localScale.y * ratio, 1);
        leftBox.position = new Vector3(leftBox.position.x * ratio, 0.58f, 0);
        leftBox.localScale = new Vector3(leftBox.localScale.x * ratio, leftBox.localScale.y * ratio, 1);
        rightBox.position = new Vector3(rightBox.position.x * ratio, 0.58f, 0);
        rightBox.localScale = new Vector3(rightBox.localScale.x * ratio, rightBox.localScale.y * ratio, 1);
        buttom.localScale = new Vector3(buttom.localScale.x * ratio, buttom.localScale.y, 1);
    }
}
