/*
 * Scores a straight-line driving test. Entering the trigger named "st_zx" starts the test. While
 * it runs, every trigger enter or stay measures how far the car is from the line between two
 * marker cubes, and a distance of 0.5 or more sets the shared score to 0. Leaving "ed_zx" records
 * "zxxs" and ends the test. Start finds the car and then calls zx_init, which sets the line
 * endpoints that zhixian reads.
 */
using UnityEngine;
using System;
using System.Collections;

public class basesic : MonoBehaviour {
	public bool glb_aqd;
	public float glb_speed ;
	public GameObject _carobject;
    public GameObject _zx_start_cube;
    public GameObject _zx_end_cube;
    public GameObject _start_point_cube;
    public GameObject _end_point_cube;
	public static bool _debug = true;
	/// <summary>
	/// This is static, so all instances share one score. Nothing here sets it back to 100 once it
	/// has dropped to 0.
	/// </summary>
	public static int  score = 100;
    public float _zx_x;
    public float _zx_y;
    public float _zx1_x;
    public float _zx1_y;
    /// <summary>
    /// Gets one "zxxs" entry each time the car leaves "ed_zx", so repeated passes add duplicate
    /// entries.
    /// </summary>
    public ArrayList listKmOver = new ArrayList();
    /// <summary>
    /// Holds "kmstart" while the test runs and is empty otherwise. It gates the distance check in
    /// zhixian.
    /// </summary>
    public string zxstate = string.Empty;
	public void OnTriggerEnter(Collider other){
        zhixian(other, "kmstart", _carobject);
	}
	public void OnTriggerStay(Collider other){
        zhixian(other, "kmstart", _carobject);
	}
	/// <summary>
	/// Exit passes "kmend", which is the only value that can end the test.
	/// </summary>
	public void OnTriggerExit(Collider other){
        zhixian(other, "kmend", _carobject);
	}
	//播放声音
	public void playMusic(string _musicName){
		if (_debug)
		{
			print(String.Empty+_musicName);
		}else{
		}
	}
    /// <summary>
    /// 直线行驶考试
    /// </summary>
    /// <returns></returns>
    public bool zhixian(Collider other,string intType,GameObject _car){
        //开始考试
		if (other.name.Equals ("st_zx") && intType.Equals("kmstart")) {
            zxstate = "kmstart";
            print("直线行驶开始考试");
		}
        if (zxstate.Equals("kmstart"))
        {
            float _car_x = _car.transform.position.x;
            float _car_z = _car.transform.position.z;

            // The base of the triangle is the marker line. sideLen1 and sideLen2 are the car's
            // distances to each end of it, measured in the x/z ground plane.
            float sideLen = Mathf.Sqrt(Mathf.Pow(_zx_x - _zx1_x, 2) + Mathf.Pow(_zx_y - _zx1_y, 2));
            float sideLen1 = Mathf.Sqrt(Mathf.Pow(_car_x - _zx_x, 2) + Mathf.Pow(_car_z - _zx_y, 2));
            float sideLen2 = Mathf.Sqrt(Mathf.Pow(_car_x - _zx1_x, 2) + Mathf.Pow(_car_z - _zx1_y, 2));
            //海伦公式
            float pp = (sideLen + sideLen1 + sideLen2) / 2;
            float s = Mathf.Sqrt(pp * (pp - sideLen) * (pp - sideLen1) * (pp - sideLen2));
            // Heron's formula gives the triangle's area s, and 2s divided by the base is its
            // height, which is the car's distance from the line. Example: ends at (0,0) and (4,0),
            // car at (2,1): sides are 4, 2.236 and 2.236, pp is 4.236, s is 2, so dis is 1, and 1
            // ≥ 0.5 zeroes the score.
            float dis = s * 2 / sideLen;
            if (dis >= 0.5f)
            {
                score = 0;
            }
        }
        //结束考试
        if (other.name.Equals("ed_zx") && intType.Equals("kmend"))
        {
            listKmOver.Add("zxxs");
            zxstate = string.Empty;
            print("直线行驶结束考试");
        }
        return true;
    }
    /// <summary>
    /// 直线行驶参数对象
    /// </summary>
    public void zx_init()
    {
        _zx_start_cube = GameObject.Find("_zx_start_cube");
        _zx_end_cube = GameObject.Find("_zx_end_cube");
        _start_point_cube = GameObject.Find("_start_point_cube");
        _end_point_cube = GameObject.Find("_end_point_cube");

        // The fields ending in _y hold world z values, so height is ignored.
        _zx_x = _start_point_cube.transform.position.x;
        _zx_y = _start_point_cube.transform.position.z;
        _zx1_x = _end_point_cube.transform.position.x;
        _zx1_y = _end_point_cube.transform.position.z;
    }
	// Use this for initialization
	void Start () {

		//小车对象
		_carobject = GameObject.Find ("carMain");

        zx_init();
    }
	
	// Update is called once per frame
	void Update () {

	}
}
