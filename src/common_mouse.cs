/*
 * Turns the "carMain" object about its own y axis. Holding A or D turns it at 10 degrees per
 * second. A one-finger swipe turns it once, on release, by an amount set by the swipe length.
 * Start must run first so that _car is assigned.
 */
using UnityEngine;

public class common_mouse : MonoBehaviour {
    public GameObject _car;
    public float sx;
    public float sy;
    public float ex;
    public float ey;
    public float dis;
    public bool isStart = false;
    public bool isLeft=false;

	// Use this for initialization
	void Start () {
        _car = GameObject.Find("carMain");
	}
    public void init()
    {
        sx = 0;
        sy = 0;
        ex = 0;
        ey = 0;

    }
    /// <summary>
    /// Gives the straight-line distance between two points, so (0,0) and (3,4) give 5.
    /// </summary>
    public float getDis(float x, float y, float x1, float y1)
    {
        return Mathf.Sqrt(Mathf.Pow((x - x1), 2)+ Mathf.Pow((y - y1), 2));
    }
    void OnGUI()
    {

    }
	// Update is called once per frame
	void Update () {

        /** 键盘操作**/
        if (Input.GetKey(KeyCode.A))
        {
            // Multiplying by deltaTime keeps the turn rate the same whatever the frame rate.
            _car.transform.Rotate(0, 10 * Time.deltaTime, 0, Space.Self); //左转
        }
        if (Input.GetKey(KeyCode.D))
        {
            _car.transform.Rotate(0, -10 * Time.deltaTime, 0, Space.Self); //右转
        }

        // Only exactly one touch is handled, and the start point is stored on Began for use at
        // release.
        if (Input.touchCount == 1)
        {
            if (Input.touches[0].phase==TouchPhase.Began)
            {
                isStart = true;
                sx = Input.touches[0].position.x;
                sy = Input.touches[0].position.y;
            }
            if (Input.touches[0].phase == TouchPhase.Moved)
            {
                
            }
            if (Input.touches[0].phase == TouchPhase.Ended||Input.touches[0].phase==TouchPhase.Canceled)
            {
                isStart = false;
                ex = Input.touches[0].position.x;
                ey = Input.touches[0].position.y;
                // dis is in screen pixels, so a 300-pixel swipe in a 0.02 s frame turns the car by
                // 6 degrees.
                dis = getDis(sx, sy, ex, ey);
                // Only the horizontal direction picks left or right, but the vertical travel still
                // adds to the amount. Equal x goes to the right-turn branch.
                if(sx >ex){
                    _car.transform.Rotate(0, dis* Time.deltaTime, 0, Space.Self); //左转
                    isLeft = true;
                    
                }else{
                    _car.transform.Rotate(0, -dis * Time.deltaTime, 0, Space.Self); //右转
                    isLeft = false;
                }
                dis = 0;
                // Clears the stored points so the next swipe starts from zero.
                init();
            }
        }


        //二指操作
        if (Input.touchCount > 1)
        { 
            
                
                
            
        }
	}
}
