/*
 * Runs a driving-test simulator car in Unity: it moves and steers the car from speed and gear,
 * drives lamp and indicator objects, plays audio clips by name, and scores test items as the car's
 * trigger collider touches named marker objects. Unity calls Start once to find scene objects and
 * place the car, then Update every frame; after ignition Update blinks the indicators, advances
 * the night-driving light sequence and translates the car. OnTriggerEnter, OnTriggerStay and
 * OnTriggerExit pass each collider to the item checkers, which match the collider's name and
 * change shared state strings, completion flags and the status text. The static speed and score
 * are shared by all checkers, and failing checks set both to 0. UI buttons call the public click
 * handlers, which mostly just set flags that Update and the checkers read.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Threading;
using System.Text;
using System.Security.Cryptography;

/// <summary>
/// 所有控制车东西
/// </summary>
public class MoveToForm : MonoBehaviour
{

	/// <summary>
	/// 调试模式：只打印音频名称，不播放声音
	/// </summary>
	public static Boolean _debug;
	/// <summary>
	/// The _light_left turn.
	/// </summary>
	public Boolean _light_leftTurn;
	/// <summary>
	/// The _light_right turn.
	/// </summary>
	public Boolean _light_rightTurn;
	/// <summary>
	/// The _light_yuanguang.
	/// </summary>
	public Boolean _light_yuanguang;
	/// <summary>
	/// The _light_jinguang.
	/// </summary>
	public Boolean _light_jinguang;
	/// <summary>
	/// The _laba.
	/// </summary>
	public Boolean _laba;
	/// <summary>
	/// The car object.
	/// </summary>
	public GameObject _carobject;
	
	/// <summary>
	/// 速度
	/// </summary>
	public static float speed = 60f;

	/// <summary>
	/// 考试分数
	/// </summary>
	public static int score = 100;
	
	/// <summary>
	/// 选择考目
	/// </summary>
	public Boolean isxuanzekm;
	
	/// <summary>
	/// 方向盘是否要旋转
	/// </summary>
	public Boolean iscarrotate;

	/// <summary>
	/// 远光灯部件
	/// </summary>
	public GameObject cube_light_yuanguang;
	/// <summary>
	/// The cube_light_jinguang.
	/// </summary>
	public GameObject cube_light_jinguang;	
	/// <summary>
	/// 主场景摄像机找对象1
	/// </summary>
	private GameObject _maincame;
	/// <summary>
	/// 车内摄像机初始化
	/// </summary>
	private GameObject _carcame;
	/// <summary>
	/// 上车准备摄像机
	/// </summary>
	private GameObject shangchezhunbei_came;	
	/// <summary>
	/// 室内灯
	/// </summary>
	private GameObject _game_shineideng;
	/// <summary>
	/// The _game_fxiangpan.
	/// </summary>
	private GameObject _game_fxiangpan;
	/// <summary>
	/// 右转向指示灯
	/// </summary>
	private GameObject _game__right_turn;
	/// <summary>
	/// 左转向指示灯
	/// </summary>
	private GameObject _game__left_turn;
	/// <summary>
	/// 远光指示灯
	/// </summary>
	private GameObject _game_yuanguang_turn;
	/// <summary>
	/// 近光指示灯
	/// </summary>
	private GameObject _game_jinguang_turn;
	/// <summary>
	/// 转向灯闪烁的帧计数
	/// </summary>
	private int flash_count;

	/// <summary>
	/// 上车准备是否完成.
	/// </summary>
	public Boolean issczb;
	
	
	
	/// <summary>
	/// The youmen.
	/// </summary>
	public UISlider youmen;
	
	
	
	/// <summary>
	/// The dangwei.
	/// </summary>
	public UISlider dangwei;
	/// <summary>
	/// The _tg1.
	/// </summary>
	public UIToggle _tg1;
	/// <summary>
	/// The _tg2.
	/// </summary>
	public UIToggle _tg2;
	/// <summary>
	/// The _tg3.
	/// </summary>
	public UIToggle _tg3;
	/// <summary>
	/// The _tg4.
	/// </summary>
	public UIToggle _tg4;
	/// <summary>
	/// The _tg5.
	/// </summary>
	public UIToggle _tg5;
	/// <summary>
	/// The _tg6.
	/// </summary>
	public UIToggle _tg6;
	/// <summary>
	/// The _tg0.
	/// </summary>
	public UIToggle _tg0;

	/// <summary>
	/// The dweivalue.
	/// </summary>
	public int dweivalue;

	/// <summary>
	/// 当前档位
	/// </summary>
	public string _dangwei = "kong";
	/// <summary>
	/// 下一个档位
	/// </summary>
	public string _nextdangwei = "kong";

	/// <summary>
	/// The fangxiagnpan value.
	/// </summary>
	public UISlider fangxiagnpanValue;

	/// <summary>
	/// The BT_info.
	/// </summary>
	public UILabel BT_info;
	
	/// <summary>
	/// The BT_reg.
	/// </summary>
	public UIButton BT_reg;

	/// <summary>
	/// The _turn_cube_left.
	/// </summary>
	private GameObject _turn_cube_left;
	/// <summary>
	/// The _turn_cube_right.
	/// </summary>
	private GameObject _turn_cube_right;
	/// <summary>
	/// The _turn_cube_yuanguang.
	/// </summary>
	private GameObject _turn_cube_yuanguang;
	/// <summary>
	/// The _turn_cube_jinguang.
	/// </summary>
	private GameObject _turn_cube_jinguang;	
	
	/// <summary>
	/// 方向盘的部件
	/// </summary>
	public GameObject fangxiangpan_cube;
	
	/// <summary>
	/// 点火提示
	/// </summary>
	public int dianhuotishi;
	
	
	/// <summary>
	/// 模拟夜间行驶完成没有.
	/// </summary>
	public Boolean isyjxs;

	/// <summary>
	/// 模拟夜间行驶状态
	/// </summary>
	public string yjxsstate = string.Empty;
	
	/// <summary>
	/// 计时.
	/// </summary>
	public int index_count;
	/// <summary>
	/// <see langword="临时的变量"/>temp_yuanguang
	/// true:打开远光灯完成操作
	/// false: 没有打开远光灯
	/// </summary>
	public Boolean temp_yuanguang = false;
	/// <summary>
	/// <see langword="临时变量"/>temp_jinguang
	/// true:打开了近光灯
	/// false: 没有打开近光灯
	/// </summary>
	public Boolean temp_jinguang = false;
	/// <summary>
	/// 判断是否点火
	/// </summary>
	public Boolean isdianhuo = false;
	/// <summary>
	/// 考试科目
	/// </summary>
	public String curkmname = "起步";
	/// <summary>
	/// 当前科目类型
	/// </summary>
	public String curkmtype = string.Empty;
	/// <summary>
	/// 汽车状况
	/// </summary>
	public  String carzt = string.Empty;
	/// <summary>
	/// 车道判断信息
	/// </summary>
	public string car_chedao = string.Empty;
	/// <summary>
	/// 进入车道信息
	/// </summary>
	public string car_chedao_info = string.Empty;
	/// <summary>
	/// 车道状态信息
	/// </summary>
	public string car_chedao_chedao = string.Empty;
	/// <summary>
	/// 是否起步过去了.
	/// </summary>
	public Boolean km_qibu = false;
	/// <summary>
	/// 起步结束音频
	/// </summary>
	private AudioClip audioqibujieshu;
	/// <summary>
	/// 给及事件提示语言
	/// </summary>
	public String tishi = "车辆起步前打喇叭，左转向灯，看后视镜，挂前进挡，加油门起步";
	
	
	
	/// <summary>
	/// 已完成的考试项目
	/// </summary>
	public ArrayList listKmOver = new ArrayList();
	
	
	/// <summary>
	/// 方向盘控制速度
	/// </summary>
	public float fangxiangpan_speed = 0.5f;
	
	
	
	/// <summary>
	/// 直线行驶有没有结束.
	/// </summary>
	public Boolean iszhixian;

	/// <summary>
	/// 直线行驶状态
	/// </summary>
	public string zxstate = string.Empty;
	
	
	/// <summary>
	/// 直线起点初始化.
	/// </summary>
	public GameObject _zx_start_cube; 
	/// <summary>
	/// 直线终点初始化
	/// </summary>
	public GameObject _zx_end_cube;
	/// <summary>
	/// 斜线的开始点
	/// </summary>
	public GameObject _start_point_cube;
	/// <summary>
	/// 斜线的终点
	/// </summary>
	public GameObject _end_point_cube;

	/// <summary>
	/// x坐标的值
	/// </summary>
	public float _zx_x = 0f;
	/// <summary>
	/// y坐标的值
	/// </summary>
	public float _zx_y = 0f;
	
	/// <summary>
	///斜线的点1--x坐标的值
	/// </summary>
	public float _zx1_x = 0f;
	/// <summary>
	/// 斜线的点1--y坐标的值
	/// </summary>
	public float _zx1_y = 0f;

	/// <summary>
	/// 偏离距离的最大值
	/// </summary>
	public float olddis;
	/// <summary>
	/// 偏离距离当前值
	/// </summary>
	public float curdis;
	/// <summary>
	/// 最大值
	/// </summary>
	public float disMax;
	/// <summary>
	/// 最小值
	/// </summary>
	public float disMin;
	
	
	/// <summary>
	/// 变更车道开始线.
	/// </summary>
	public GameObject _bgcd_start_cube;
	/// <summary>
	/// 变更车道结束cube.
	/// </summary>
	public GameObject _bgcd_end_cube;
	
	/// <summary>
	/// The _bgcd_chedao1_cube.
	/// </summary>
	public GameObject _bgcd_chedao1_cube;
	
	
	/// <summary>
	/// The _bgcd_chedao2_cube.
	/// </summary>
	public GameObject _bgcd_chedao2_cube;
	
	
	/// <summary>
	/// The _bgcd_chedao3_cube.
	/// </summary>
	public GameObject _bgcd_chedao3_cube;
	
	
	/// <summary>
	/// The _bgcd_chedao4_cube.
	/// </summary>
	public GameObject _bgcd_chedao4_cube;

	
	
	/// <summary>
	/// The chedao1.
	/// </summary>
	public Boolean chedao1;
	
	/// <summary>
	/// The chedao2.
	/// </summary>
	public Boolean chedao2;
	
	
	/// <summary>
	/// The chedao3.
	/// </summary>
	public Boolean chedao3;
	/// <summary>
	/// The chedao4.
	/// </summary>
	public Boolean chedao4;

	/// <summary>
	/// The bgcdstat.
	/// </summary>
	public string bgcdstat = string.Empty;
	/// <summary>
	/// 前面一个车道.
	/// </summary>
	public string firstcd = string.Empty;
	/// <summary>
	/// 中间车道.
	/// </summary>
	public  string secondcd = string.Empty;

	/// <summary>
	/// The threecd.
	/// </summary>
	public string threecd = string.Empty;
	/// <summary>
	/// 变更车道是不是完成的.
	/// </summary>
	public Boolean isbgcdover;
	
	/// <summary>
	/// The isbgcdhege.
	/// </summary>
	public Boolean isbgcdhege;

	/// <summary>
	/// 超车起点线.
	/// </summary>
	public	GameObject _chaoche_start_cube;
	/// <summary>
	/// The _chaoche_end_cube.
	/// </summary>
	public GameObject _chaoche_end_cube;
	/// <summary>
	/// The _chaoche_chedao1_cube.
	/// </summary>
	public GameObject _chaoche_chedao1_cube;
	/// <summary>
	/// The _chaoche_chedao2_cube.
	/// </summary>
	public GameObject _chaoche_chedao2_cube;
	/// <summary>
	/// The _chaoche_chedao3_cube.
	/// </summary>
	public GameObject _chaoche_chedao3_cube;
	/// <summary>
	/// The _chaoche_chedao4_cube.
	/// </summary>
	public GameObject _chaoche_chedao4_cube;
	/// <summary>
	/// The chaochestat.
	/// </summary>
	public string chaochestat = string.Empty;
	/// <summary>
	/// The ischaocheover.
	/// </summary>
	public Boolean ischaocheover;
	/// <summary>
	/// The ischaochehege.
	/// </summary>
	public Boolean ischaochehege;
	/// <summary>
	/// The ch_firstcd.
	/// </summary>
	public  string ch_firstcd = string.Empty;
	/// <summary>
	/// <see langword="string"/>ch_secondcd
	/// </summary>
	public string ch_secondcd = string.Empty;
	/// <summary>
	/// The ch_threecd.
	/// </summary>
	public string ch_threecd = string.Empty;

	/// <summary>
	/// The ch_chedao1.
	/// </summary>
	public Boolean ch_chedao1;
	/// <summary>
	/// The ch_chedao2.
	/// </summary>
	public Boolean ch_chedao2;
	/// <summary>
	/// The ch_chedao3.
	/// </summary>
	public Boolean ch_chedao3;
	/// <summary>
	/// The ch_chedao4.
	/// </summary>
	public Boolean ch_chedao4;


	/// <summary>
	/// 会车起点.
	/// </summary>
	public GameObject _huiche_start_cube;
	/// <summary>
	/// The _huiche_end_cube.
	/// </summary>
	public GameObject _huiche_end_cube;
	/// <summary>
	/// The huichestat.
	/// </summary>
	public string huichestat = string.Empty;
	/// <summary>
	/// The ishuiche.
	/// </summary>
	public Boolean ishuiche;

	/// <summary>
	/// 通过学校第一根线.
	/// </summary>
	public  GameObject _tgxx_start_cube;
	/// <summary>
	/// 通过学校第二根线.
	/// </summary>
	public GameObject _tgxx_end_cube;
	/// <summary>
	/// The tgxxstat.
	/// </summary>
	public string tgxxstat = string.Empty;
	/// <summary>
	/// The istgxx.
	/// </summary>
	public Boolean istgxx;

	/// <summary>
	/// 通过人行横道第一根线.
	/// </summary>
	public GameObject _tgrxhd_start_cube;
	/// <summary>
	/// The _tgrxhd_end_cube.
	/// </summary>
	public GameObject _tgrxhd_end_cube;
	/// <summary>
	/// The tgrxhdstat.
	/// </summary>
	public string tgrxhdstat = string.Empty;
	/// <summary>
	/// The istgrxhd.
	/// </summary>
	public Boolean istgrxhd;

	/// <summary>
	/// 通过公交候车站第一根线.
	/// </summary>
	public  GameObject _tggjzt_start_cube;
	/// <summary>
	/// 通过公交候车站第二根线.
	/// </summary>
	public GameObject _tggjzt_end_cube;
	/// <summary>
	/// The tggjztstat.
	/// </summary>
	public string tggjztstat = string.Empty;
	/// <summary>
	/// The istggjzt.
	/// </summary>
	public Boolean istggjzt;

	/// <summary>
	/// 通过十字路口第一根线.
	/// </summary>
	public GameObject _tgszlk_start_cube;
	/// <summary>
	/// 通过十字路口第二根线.
	/// </summary>
	public GameObject _tgszlk_end_cube;
	/// <summary>
	/// The tgszlkstat.
	/// </summary>
	public string tgszlkstat = string.Empty;
	/// <summary>
	/// The istgszlk.
	/// </summary>
	public Boolean istgszlk;

	/// <summary>
	/// 百米加减档位第一根线.
	/// </summary>
	public GameObject _bmjjd_start_cube;
	/// <summary>
	/// 百米加减档位第二根线.
	/// </summary>
	public GameObject _bmjjd_end_cube;
	/// <summary>
	/// The bmjjdstat.
	/// </summary>
	public string bmjjdstat = string.Empty;
	/// <summary>
	/// The isbmjjd.
	/// </summary>
	public Boolean isbmjjd;

	/// <summary>
	/// 掉头.
	/// </summary>
	public GameObject _dt_start_cube;
	/// <summary>
	/// The _dt_end_cube.
	/// </summary>
	public GameObject _dt_end_cube;
	/// <summary>
	/// The dtstat.
	/// </summary>
	public string dtstat = string.Empty;
	/// <summary>
	/// The isdtover.
	/// </summary>
	public Boolean isdtover;

	/// <summary>
	/// 靠边停车.
	/// </summary>
	public GameObject _kbtc_start_cube;
	/// <summary>
	/// The _kbtc_end_cube.
	/// </summary>
	public GameObject _kbtc_end_cube;
	/// <summary>
	/// The kbtcstat.
	/// </summary>
	public string kbtcstat = string.Empty;
	/// <summary>
	/// The iskbtcover.
	/// </summary>
	public Boolean iskbtcover;
	/// <summary>
	/// 靠边停车停下以后的帧计数
	/// </summary>
	private int kbtc_count;

	/// <summary>
	/// 左转弯第一根线.
	/// </summary>
	public GameObject _zzw_start_cube;
	/// <summary>
	/// 左转弯第二根线.
	/// </summary>
	public GameObject _zzw_end_cube;

	/// <summary>
	/// The iszuozhuan.
	/// </summary>
	public Boolean iszuozhuan;
	/// <summary>
	/// The iszuozhuan light.
	/// </summary>
	public bool iszuozhuanLight = false;
	/// <summary>
	/// The zuozhuanstat.
	/// </summary>
	public string zuozhuanstat = string.Empty;

	/// <summary>
	/// 右转弯起点.
	/// </summary>
	public GameObject _yzw_start_cube;
	/// <summary>
	/// 右转弯终点.
	/// </summary>
	public GameObject _yzw_end_cube;

	/// <summary>
	/// The isyouzhuan.
	/// </summary>
	public Boolean isyouzhuan;
	/// <summary>
	/// The isyouzhuan light.
	/// </summary>
	public bool isyouzhuanLight = false;
	/// <summary>
	/// The youzhuanstat.
	/// </summary>
	public string youzhuanstat = string.Empty;

	
	/// <summary>
	/// The tip_sczb.
	/// </summary>
	private string tip_sczb = "上车准备前 请绕车一周,检车车辆,观察前后方来车,然后打开车门准备上车";
	/// <summary>
	/// The tip_qibu.
	/// </summary>
	private string tip_qibu = "起步前 请系好安全带,车辆左转向灯,检查前后方来车，打喇叭，挂档，松离合，踩油门，起步";

	/// <summary>
	/// The tip_zx.
	/// </summary>
	private string tip_zx = "控制好方向，偏移距离不要大于30公分，并且速度大于30脉，行驶75到100米";
	/// <summary>
	/// The tip_bgcd.
	/// </summary>
	private string tip_bgcd = "请注意变更车道前使用转向灯";
	/// <summary>
	/// The tip_cc.
	/// </summary>
	private string tip_cc = "超车请使用转向灯，防止急超车";
	/// <summary>
	/// The tip_hc.
	/// </summary>
	private string tip_hc = "会车时请减速，靠右，不能妨碍右边车辆行驶";
	/// <summary>
	/// The tip_tgxx.
	/// </summary>
	private string tip_tgxx = "通过学校一定要减速慢行";
	/// <summary>
	/// The tip_tggjzt.
	/// </summary>
	private string tip_tggjzt = "通过公交站台一定要减速慢行";
	/// <summary>
	/// The tip_tgrxhd.
	/// </summary>
	private string tip_tgrxhd = "通过人行横道一定要减速慢行";
	/// <summary>
	/// The tip_tgszlk.
	/// </summary>
	private string tip_tgszlk = "通过十字路口一定要减速慢行";

	/// <summary>
	/// The tip_zzw.
	/// </summary>
	private string tip_zzw = "左转弯前请使用转向灯";
	/// <summary>
	/// The tip_yzw.
	/// </summary>
	private string tip_yzw = "右转弯前请使用转向灯";
	/// <summary>
	/// The tip_dt.
	/// </summary>
	private string tip_dt = "掉头请使用转向灯，防止车辆后留，调头区域选择合适";
	/// <summary>
	/// The tip_kbtc.
	/// </summary>
	private string tip_kbtc = "靠边停车合适后，拉住手刹，空挡，请熄火，下车";
	/// <summary>
	/// The tip_bmjjd.
	/// </summary>
	private string tip_bmjjd = "百米加减档请注意换挡合理，转速不能过高，不能熄火";
	/// <summary>
	/// The tip_mnyj.
	/// </summary>
	private string tip_mnyj = "模拟夜间行驶请根据语音提示熟练操作";

	/// <summary>
	/// Unity may call OnGUI several times per frame, once per GUI event, so these three styles are
	/// rebuilt on each call: red 14-point for the speed, status and tip lines, blue 18-point for
	/// the current item name.
	/// </summary>
	private void OnGUI () {
		GUIStyle style = new GUIStyle ();
		style.fontSize = 14;
		style.alignment = TextAnchor.LowerLeft;
		style.normal.textColor = Color.red;
		
		GUIStyle curkm = new GUIStyle ();
		curkm.fontSize = 18;
		curkm.alignment = TextAnchor.LowerLeft;
		curkm.normal.textColor = Color.blue;


		GUIStyle tx = new GUIStyle();
		tx.fontSize = 14;
		tx.alignment = TextAnchor.LowerLeft;
		tx.normal.textColor = Color.red;
		
		
		
		// Two rows of labels: at y=1 the speed, item name and status sit at x 30, 110 and 230, and
		// at y=16 the tip text starts at x 30. Each box is 300 by 40 with lower-left alignment, so
		// text rests near the bottom of its box. speed is static, so after any failed check this
		// shows 0.
		GUI.Label (new Rect (30f, 1f, 300f, 40), "迈速:" + speed, style);
		GUI.Label (new Rect (110f, 1f, 300f, 40), "科目:" + curkmname, curkm);
		GUI.Label (new Rect (230f, 1f, 300f, 40), "状态:" + carzt, style);
		GUI.Label (new Rect (30f, 16f, 300f, 40), "注意事项:"+tishi, tx);
	}

	/// <summary>
	/// The Click_Turn left.
	/// </summary>
	public void _click_Turn_left_click ()
	{
		// Turning the left indicator off hides its dashboard icon and exterior cube at once,
		// because Update only drives the blink while the flag is true and would otherwise leave
		// them in their last state.
		if (_light_leftTurn) {
			_light_leftTurn = false;
			_game__left_turn.SetActive (false);
			_turn_cube_left.SetActive (false);
		} else {
			// Turning left on clears the right flag and hides both right objects, so only one side
			// flashes; the left cube is not shown here and appears on the next frame where
			// flash_count is a multiple of 8.
			_light_leftTurn = true;
			_light_rightTurn = false;
			_game__right_turn.SetActive (false);
			_turn_cube_right.SetActive (false);
			_game__left_turn.SetActive (true);
		}
	}
		

	/// <summary>
	/// Plaies the music.
	/// </summary>
	/// <param name="_musicName">_music name.</param>
	public void playMusic (string _musicName)
	{
		// With the static debug flag set, only the clip name is printed and nothing is loaded or
		// played.
		if (_debug) {
			print (string.Empty + _musicName);
		} else {
			// A new AudioSource is added to the car camera on every call, so clips can overlap;
			// each one is destroyed after its clip's length, or with no delay when Resources.Load
			// found no clip of that name.
			AudioSource audioSource = _carcame.AddComponent (typeof(AudioSource)) as AudioSource;
			// Resources.Load looks the name up under a Resources folder, so names such as "laba"
			// or "buhege" must match the asset names there exactly.
			AudioClip clip = Resources.Load (_musicName, typeof(AudioClip)) as AudioClip;
			audioSource.clip = clip;
			audioSource.volume = 1.0f;
			audioSource.Play ();
			Destroy (audioSource, clip != null ? clip.length : 0f);
		}
	}

	/// <summary>
	/// The Click_Turn right.
	/// </summary>
	public void _click_Turn_right_click ()
	{
		// Mirror of the left toggle: switching right on clears the left flag and hides both left
		// objects, and the right exterior cube is left to Update's blink.
		if (_light_rightTurn) {
			_light_rightTurn = false;
			_game__right_turn.SetActive (false);
			_turn_cube_right.SetActive (false);
		} else {
			_light_rightTurn = true;
			_light_leftTurn = false;
			_game__right_turn.SetActive (true);
			_game__left_turn.SetActive (false);
			_turn_cube_left.SetActive (false);
		}
	}

	/// <summary>
	/// The Click_Turn light_yuanguang.
	/// </summary>
	public void _click_yuanguang ()
	{
		// Only the high-beam flag flips here; Update shows or hides cube_light_yuanguang from it
		// every frame, and the night-driving sequence reads it.
		if (!_light_yuanguang) {
			_light_yuanguang = true;
		} else {
			_light_yuanguang = false;
		}
	}
	
	/// <summary>
	/// The Click_back
	/// </summary>
	public void _click_return ()
	{
		// Loads the scene by its name, so a scene called "MainMune" must be in the build with that
		// exact spelling.
		Application.LoadLevel ("MainMune");
	}


	/// <summary>
	/// The ClickLeft.方向盘左打
	/// </summary>
	public void ClickLeft ()
	{
		//方向盘摇左
		//向左旋转
		_carobject.transform.Rotate (0, -speed * fangxiangpan_speed * Time.deltaTime, 0, Space.Self);
		// The car object above is yawed by speed*fangxiangpan_speed*deltaTime degrees, so at speed
		// 60, factor 0.5 and a 1/60 s frame it turns 0.5 degrees, and at speed 0 it does not turn.
		// The wheel model, by contrast, rotates a full speed degrees about its Z axis per call,
		// not scaled by frame time.
		fangxiangpan_cube.transform.Rotate (0, 0, speed, Space.Self);
		// The wheel slider drops 0.01 per call from the 0.5 that Start sets, so fifty left clicks
		// from centre bring it to 0.
		fangxiagnpanValue.value = fangxiagnpanValue.value - 0.01f;
	}

	/// <summary>
	/// The ClickRight.方向盘右打
	/// </summary>
	public void ClickRight ()
	{
		//方向盘摇右
		//向右旋转
		_carobject.transform.Rotate (0, speed * fangxiangpan_speed * Time.deltaTime, 0, Space.Self);
		// Same as ClickLeft with signs reversed: positive yaw for the car, negative Z roll for the
		// wheel model, and the slider rises 0.01 per call.
		fangxiangpan_cube.transform.Rotate (0, 0, -speed, Space.Self);
		fangxiagnpanValue.value = fangxiagnpanValue.value + 0.01f;
	}

	/// <summary>
	///近光灯
	/// </summary>
	public void _click_jinguang ()
	{
		// Flips only the low-beam flag; Update shows or hides cube_light_jinguang to match on the
		// next frame.
		if (_light_jinguang)
			_light_jinguang = false;
		else
			_light_jinguang = true;
	}

	/// <summary>
	/// 关闭远光灯和近光灯.
	/// </summary>
	public void _click_jinguang_guanbi ()
	{
		// Clears both beam flags at once; Update hides the two beam cubes on its next run.
		_light_yuanguang = false;
		_light_jinguang = false;
	}

	/// <summary>
	/// Clicks the shuangshan.
	/// </summary>
	public void _click_shuangshan ()
	{
		// Hazard toggle: if either side is off, both flags are set; only when both are already on
		// are they cleared and all four indicator objects hidden. So pressing it while just the
		// left indicator is on turns hazards on. Both sides then blink together because they share
		// flash_count.
		if (!_light_leftTurn || !_light_rightTurn) {
			_light_leftTurn = true;
			_light_rightTurn = true;
		} else {
			_light_leftTurn = false;
			_light_rightTurn = false;
			_game__left_turn.SetActive (false);
			_turn_cube_left.SetActive (false);
			_game__right_turn.SetActive (false);
			_turn_cube_right.SetActive (false);
		}
	}

	/// <summary>
	/// Clicks the laba click.
	/// </summary>
	public void _click_Laba_click ()
	{
		// Sets the horn flag that qibu requires at the start line; nothing in this class clears
		// it, so one press counts for the rest of the run.
		playMusic ("laba");
		_laba=true;
	}		
	/// <summary>
	/// Raises the trigger enter event.
	/// </summary>
	/// <param name="collider">Collider.</param>
	void OnTriggerEnter (Collider collider)
	{
		// Each entering collider goes to all fourteen checkers in turn; each ignores names it does
		// not know. Several of them write carzt, so when more than one reacts to the same collider
		// the last one's text is what OnGUI shows.
		print ("进入碰撞中"+collider.name);
		// qibu reacts only to "kmend"; zhixian is passed "kmstart" but does not read intType; the
		// others get "into", which bgcd and chaoche use to set lane flags.
		qibu (collider, "kmend", _carobject);
		zhixian (collider,"kmstart",_carobject);
		bgcd (collider,"into",_carobject);
		chaoche (collider,"into",_carobject);
		tgxx (collider,"into",_carobject);
		tggjzt (collider,"into",_carobject);
		tgrxhd (collider,"into",_carobject);
		tgszlk (collider,"into",_carobject);
		bmjjd (collider,"into",_carobject);
		huiche (collider,"into",_carobject);
		zzw (collider, "into", _carobject);
		yzw (collider, "into", _carobject);
		dt (collider, "into", _carobject);
		kbtc (collider, "into", _carobject);
	}

	/// <summary>
	/// Raises the trigger exit event.
	/// </summary>
	/// <param name="collider">Collider.</param>
	void OnTriggerExit (Collider collider)
	{
		// Only the lane-change and overtaking checks care about leaving a collider: exit clears
		// the lane flag for that cube so their "single lane" tests see the car's current lane.
		bgcd (collider,"exit",_carobject);
		chaoche (collider,"exit",_carobject);
	}

	/// <summary>
	/// Raises the trigger stay event.
	/// </summary>
	/// <param name="collider">Collider.</param>
	void OnTriggerStay (Collider collider)
	{
		// Stay runs every physics step while the car overlaps a trigger. zhixian samples lane
		// deviation here, bgcd and chaoche evaluate the lane sequence under "chedao", and kbtc
		// polls for the car having stopped; bmjjd repeats its enter logic, whose flags stop it
		// acting twice.
		zhixian (collider,"kmstart",_carobject);
		bgcd (collider,"chedao",_carobject);
		chaoche (collider,"chedao",_carobject);
		bmjjd (collider,"into",_carobject);
		kbtc (collider, "into", _carobject);
	}

	/// <summary>
	/// Gets the M.
	/// </summary>
	/// <returns>The M.</returns>
	/// <param name="myString">My string.</param>
	public string GetMD5(string myString) {
		// Hashes the UTF-16 little-endian bytes of the string (Encoding.Unicode), so "ab" feeds
		// the four bytes 61 00 62 00 into MD5.
		MD5 md5 = new MD5CryptoServiceProvider();
		byte[] fromData = System.Text.Encoding.Unicode.GetBytes(myString);
		byte[] targetData = md5.ComputeHash(fromData);
		// Starts as null; concatenating onto null treats it as empty, so the first append yields
		// just that byte's hex.
		string byte2String = null;
		
		// Each of the 16 hash bytes is appended with the "x" format, lowercase hex without a
		// leading zero, so byte 10 adds "a" and byte 255 adds "ff"; the result is 16 to 32
		// characters and only matches a key built the same way.
		for (int i = 0; i < targetData.Length; i++) {
			byte2String += targetData[i].ToString("x");
		}
		
		return byte2String;
	}

	/// <summary>
	/// 判断是否注册成功了.
	/// </summary>
	/// <returns><c>true</c>, if is regsok was screened, <c>false</c> otherwise.</returns>
	public Boolean isregsok ()
	{
		// Reads the "config" entry through FileUtils; a null value or one of at most one character
		// returns false before any hashing.
		FileUtils fu = new FileUtils ();
		string androidid = fu.ReadFile ("config");

		if (androidid == null)
			return false;
		if (androidid.Length <= 1)
			return false;
		
		// Splits on '-' and hashes the first three parts joined without separators, so "a-b-c" is
		// hashed as "abc" and any parts after the third are ignored.
		string[] aaa = androidid.Split ("-".ToCharArray ());
		print (aaa [0] + "-" + aaa [1] + "-" + aaa [2]);
		string bentijishu = GetMD5 (aaa [0] + aaa [1] + aaa [2]);
		bentijishu = bentijishu.Trim();
		print ("bendi");

		// Reads the expected value from "configkey" and trims it, as the local hash was trimmed,
		// so surrounding whitespace in the stored text does not affect the result.
		FileUtils fuconfig = new FileUtils ();
		string regstr = fuconfig.ReadFile ("configkey");
		regstr = regstr.Trim();
		print ("jishu");

		// CompareTo returns 0 only for equal strings; any other result returns false.
		if (bentijishu.CompareTo (regstr) == 0) {
			print ("相等");
			return true;
		} else {
			print ("NO相等");
			return false;
		}
	}
	
	
	/// <summary>
	/// Overs the game.
	/// </summary>
	/// <param name="outinfo">Outinfo.</param>
	public void overGame (string outinfo)
	{
		// Looks up the first UILabel under BT_reg on every call and stores it in BT_info,
		// replacing whatever was assigned in the inspector; an empty string clears the message.
		BT_info = BT_reg.GetComponentInChildren<UILabel> ();
		BT_info.text = outinfo;
	}

	/// <summary>
	/// The dotip.
	/// </summary>
	/// <param name="zy">Zy.</param>
	void dotip (string zy)
	{
		
		// Maps a short item code to its tip text, adds a fixed prefix, and shows it through
		// overGame. The codes are distinct, so at most one branch matches; an unknown or empty
		// code leaves the label as it was.
		if (zy == "sczb") {
			overGame ("温馨提示：" + tip_sczb);
		}
		if (zy == "qb") {
			overGame ("温馨提示：" + tip_qibu);
		}
		if (zy == "zx") {
			overGame ("温馨提示：" + tip_zx);
		}
		if (zy == "bgcd") {
			overGame ("温馨提示：" + tip_bgcd);
		}
		if (zy == "chaoche") {
			overGame ("温馨提示：" + tip_cc);
		}
		if (zy == "huiche") {
			overGame ("温馨提示：" + tip_hc);
		}
		if (zy == "tgxx") {
			overGame ("温馨提示：" + tip_tgxx);
		}
		if (zy == "tgrxhd") {
			overGame ("温馨提示：" + tip_tgrxhd);
		}
		if (zy == "tggjzt") {
			overGame ("温馨提示：" + tip_tggjzt);
		}
		if (zy == "tgszlk") {
			overGame ("温馨提示：" + tip_tgszlk);
		}
		if (zy == "zzw") {
			overGame ("温馨提示：" + tip_zzw);
		}
		if (zy == "yzw") {
			overGame ("温馨提示：" + tip_yzw);
		}
		if (zy == "dt") {
			overGame ("温馨提示：" + tip_dt);
		}
		if (zy == "kbtc") {
			overGame ("温馨提示：" + tip_kbtc);
		}
		if (zy == "bmjjd") {
			overGame ("温馨提示：" + tip_bmjjd);
		}
		if (zy == "mnyj") {
			overGame ("温馨提示：" + tip_mnyj);
		}
	}
	// Use this for initialization
	void Start ()
	{
		// Clears the message label first so nothing left over from a previous scene shows.
		overGame (string.Empty);
		// Forces a 922 by 360 fullscreen mode at 60 Hz and stops the screen from sleeping during a
		// long session.
		Screen.SetResolution (922, 360, true, 60);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Centres the wheel slider at 0.5; ClickLeft and ClickRight move it by 0.01 per call.
		fangxiagnpanValue.value = 0.5f;
		
		// Stops the AudioSource on the object named "Camera"; dianhuo_click restarts this same
		// source, so it stays silent until ignition.
		AudioSource audioSource = GameObject.Find ("Camera").GetComponent (typeof(AudioSource)) as AudioSource;
		
		audioSource.Stop ();
		
		// "sitestart" names a scene object to start at; an empty value keeps the car where the
		// scene placed it. For the roadside-stop start the car is first turned 180 degrees. The
		// named object must exist and be active, since GameObject.Find only returns active
		// objects.
		string curPlay = PlayerPrefs.GetString ("sitestart");
		
		if (curPlay != null && !curPlay.Equals (string.Empty)) {
			if (curPlay.Equals ("_kbtc_start_cube")) {
				transform.Rotate (0, 180, 0);
				transform.position = (GameObject.Find (curPlay)).transform.position;
			} else {
				transform.position = (GameObject.Find (curPlay)).transform.position;
			}
		}

		// In "xunlian" mode the tip for the item code stored under "zhuyi" is shown through dotip;
		// in any other mode the label prompts for ignition.
		string dotype = PlayerPrefs.GetString ("dotype");
		if (dotype == "xunlian") {
			string _zhuyi = PlayerPrefs.GetString ("zhuyi");
			dotip (_zhuyi);
		} else {
			overGame ("准备点火");
		}


		// The beam cubes are looked up before initDengguang deactivates them, because
		// GameObject.Find cannot find inactive objects; these are the same objects initDengguang
		// stores in its own fields.
		cube_light_yuanguang = GameObject.Find ("turn_cube_yuanguang");
		cube_light_jinguang = GameObject.Find ("turn_cube_jinguang");
		_carobject = GameObject.Find ("carMain");

		//灯光初始化
		initDengguang ();
		
		// _carcame must be found before the playMusic call at the end of Start, because playMusic
		// adds its AudioSource to that object.
		shangchezhunbei_came = GameObject.Find ("shangchezhunbei_came");
		
		_maincame = GameObject.Find ("MainCamera");
		_carcame = GameObject.Find ("Camera_car");
		
		_game_shineideng = GameObject.Find ("shineideng");
		_game_fxiangpan = GameObject.Find ("Torus01");
		_game__right_turn = GameObject.Find ("TurnRight");
		_game__left_turn = GameObject.Find ("TurnLeft");
				
		// Lamps and dashboard indicators start hidden; the toggles and Update turn them on later.
		cube_light_yuanguang.SetActive (false);
		cube_light_jinguang.SetActive (false);
		
		_game__left_turn.SetActive (false);
		_game__right_turn.SetActive (false);

		// Overrides the static initial value of 60 so the car starts still; being static, speed
		// otherwise keeps its last value across scene loads.
		speed = 0f;
		
		// initSczb does nothing; zx_init samples the two straight-line points that zhixian
		// measures against, so it must run before the straight-line item starts.
		initSczb ();
		
		zx_init ();
		// The opening clip plays through the car camera found above.
		playMusic ("startkaoshi");
	}
	
	
	public void jiasu(){
		// Speed can only rise after ignition; each call adds 3 with no upper limit here, so twelve
		// presses from 0 reach 36, just over the 35 limit used by the slow-down checks.
		if(!isdianhuo)
			return;
		
		speed+=3;
	}
	
	
	public void jiansu(){
		// Each call takes 3 off and clamps at 0, so 2 becomes -1 and then 0; unlike jiasu it works
		// before ignition.
		speed-=3;
		if(speed<=0){
			speed=0;
		}
	}

	
	/// <summary>
	/// 档位选择.
	/// </summary>
	public void dangweionclick ()
	{
		print ("-----------------------------------------");

		// Toggles are read in order and a later match overwrites an earlier one, so if several are
		// on, _tg0 wins over all, then _tg6. _tg1 to _tg5 give gears 1 to 5, _tg6 gives -1
		// (reverse) and _tg0 gives 0; with none on, dweivalue keeps its old value.
		if (_tg1.value) {
			dweivalue = 1;
		}
		if (_tg2.value) {
			dweivalue = 2;
		}
		if (_tg3.value) {
			dweivalue = 3;
		}
		if (_tg4.value) {
			dweivalue = 4;
		}
		if (_tg5.value) {
			dweivalue = 5;
		}
		if (_tg6.value) {
			dweivalue = -1;
		}
		if (_tg0.value) {
			dweivalue = 0;
		}
	}
	
	/// <summary>
	/// The initD engguang.
	/// </summary>
	public void initDengguang ()
	{
		// Finds the four exterior lamp cubes and hides them; once inactive, GameObject.Find cannot
		// see them again, so these fields are the only handles Update and the toggles have.
		_turn_cube_left = GameObject.Find ("turn_cube_left");
		_turn_cube_right = GameObject.Find ("turn_cube_right");
		_turn_cube_yuanguang = GameObject.Find ("turn_cube_yuanguang");
		_turn_cube_jinguang = GameObject.Find ("turn_cube_jinguang");
		
		_turn_cube_left.SetActive (false);
		_turn_cube_right.SetActive (false);
		_turn_cube_yuanguang.SetActive (false);
		_turn_cube_jinguang.SetActive (false);
		
		
		// The steering-wheel model used by ClickLeft and ClickRight is found here.
		fangxiangpan_cube = GameObject.Find ("Cube_fagxiangpan");
	}

	// Update is called once per frame
	void Update ()
	{
		// Before ignition Update does nothing at all: no movement, blinking, lamp updates or night
		// sequence.
		if (!isdianhuo)
			return;

		// Re-reads both files and re-hashes on every frame. When the check fails, speed is forced
		// to 0 while curkmtype is one of the four listed names; of these, only "_zx_start_cube" is
		// assigned within this class, by zhixian.
		if (isregsok ()) {

		} else {
			if (curkmtype.Equals ("_zx_start_cube")) {
				overGame ("亲，您的系统未注册，无法加油哦");
				speed = 0;
			} 

			if (curkmtype.Equals ("carstart")) {
				overGame ("亲，您的系统未注册，无法加油哦");
				speed = 0;
			} 

			if (curkmtype.Equals ("_bgcd_start_site")) {
				overGame ("亲，您的系统未注册，无法加油哦");
				speed = 0;
			}

			if (curkmtype.Equals ("dtcarstart")) {
				overGame ("亲，您的系统未注册，无法加油哦");
				speed = 0;
			}
		}


		
		// Only gear 0 acts here: speed drops by 1 per frame, so 36 reaches 0 after 36 frames. The
		// forward and reverse branches are empty; movement for those gears happens further down.
		if (dweivalue > 0) {
			//选择前进档位
		} else if (dweivalue == 0) {
			//"停车挡--零挡"
			if (speed > 0) {
				speed--;
			}
		} else {
			//选择后退档位
		}

		// The night-driving sequence advances one step per frame until isyjxs marks it finished or
		// failed.
		if (!isyjxs) {
			mnyjxscj ();
		}
		//灯光操作
		//在一定时间里开始左闪灯
		if (_light_leftTurn) {
			// Blink: the left objects are visible only on frames where flash_count is a multiple
			// of 8 (0, 8 … 96) and hidden on all others. Because the counter wraps at 100, the gap
			// from 96 back to 0 is four frames instead of eight.
			if (flash_count % 8 == 0) {
				_game__left_turn.SetActive (true);
				_turn_cube_left.SetActive (true);
			} else {
				_game__left_turn.SetActive (false);
				_turn_cube_left.SetActive (false);
			}
		}
		//在一定时间里开始右闪灯
		if (_light_rightTurn) {
			// Same blink for the right side; with both flags on, as for hazards, both sides flash
			// on the same frames.
			if (flash_count % 8 == 0) {
				_game__right_turn.SetActive (true);
				_turn_cube_right.SetActive (true);
			} else {
				_game__right_turn.SetActive (false);
				_turn_cube_right.SetActive (false);
			}
		}

		// The beam cubes follow their flags every frame, so the click handlers only need to set
		// flags.
		if (_light_yuanguang) {
			cube_light_yuanguang.SetActive (true);
		} else {
			cube_light_yuanguang.SetActive (false);
		}
		if (_light_jinguang) {
			cube_light_jinguang.SetActive (true);
		} else {
			cube_light_jinguang.SetActive (false);
		}
		//车速
		youmen.value =  speed /100f;

		
		// The throttle slider above shows speed/100, so 36 gives 0.36. Forward gears move
		// speed*gear units per second along the car's forward axis, so gear 3 at speed 30 moves 90
		// units per second; reverse moves speed units per second backwards whatever the gear
		// number; gear 0 does not move the car.
		if (dweivalue != 0) {
			
			if (speed > 0) {
				if (dweivalue > 0) {
					transform.Translate (Vector3.forward * speed  * dweivalue * Time.deltaTime);
				}
				if (dweivalue < 0) {
					transform.Translate (Vector3.back * speed * Time.deltaTime);
				}
			}
		}


		//计算时间
		flash_count++;

		// Wraps the blink counter at 100; see the blink branches above for the effect on timing.
		if (flash_count == 100) {
			flash_count = 0;
		}
		
		// Keys A and D steer this object's own transform, while ClickLeft and ClickRight steer
		// _carobject; the rate formula is the same, and at speed 0 neither turns.
		if (Input.GetKey (KeyCode.A)) {
			//方向盘摇左
			//向左旋转
			transform.Rotate (0, -speed * fangxiangpan_speed * Time.deltaTime, 0, Space.Self);
		}
		
		if (Input.GetKey (KeyCode.D)) {
			//方向盘摇右
			//向右旋转
			transform.Rotate (0, speed * fangxiangpan_speed * Time.deltaTime, 0, Space.Self);
		}

	}	
	
	
	

	
	/// <summary>
	/// The initS czb.
	/// </summary>
	public void initSczb ()
	{
		
	}

	/// <summary>
	/// The moniyejian_click.
	/// </summary>
	public void moniyejian_click ()
	{
		//模拟夜间行驶
		//模拟夜间行驶完成没有变量
		yjxsstate = "playmoni";
		// The state set above is picked up by mnyjxscj on the next frame after ignition.
		// index_count and isyjxs are not reset here, so once the sequence has ended this does not
		// restart it.
		carzt = "夜间在没有路灯，照明不良条件下行驶";
		playMusic ("start_monidengguang");
	}
	/// <summary>
	/// The dianhuo_click.
	/// </summary>
	public void dianhuo_click ()
	{
		// The label is cleared on every press, but a second press returns early, so the ignition
		// clip, the engine sound and the boarding clip each play once.
		overGame (string.Empty);
		
		if (isdianhuo)
			return;
		playMusic ("dahuo");
		// Setting isdianhuo lets Update run and lets jiasu raise speed.
		isdianhuo = true;
		// Restarts the "Camera" AudioSource that Start stopped.
		AudioSource audioSource = GameObject.Find ("Camera").GetComponent (typeof(AudioSource)) as AudioSource;
		
		audioSource.Play ();
		
		Thread.Sleep (500);
		// The first ignition also marks boarding preparation as done and plays its clip.
		if (!issczb) {
			issczb = true;
			playMusic ("shangchejieshu");
		}
	}


	/// <summary>
	/// Mnyjxscjs this instance.
	/// </summary>
	public void mnyjxscj ()
	{
		
		// A chain of states, each driven by index_count, which rises by one per call, so by one
		// per frame. A state moves on at the first call where the count is above its limit: here
		// the 482nd frame, about 8 seconds at 60 fps. The block for the new state runs in the same
		// call, so on a transition frame index_count ends at 2, not 1.
		if (!isyjxs && yjxsstate.Equals ("playmoni")) {
			if (index_count > 480) {
				yjxsstate = "playmoni2";
				index_count = 0;
				playMusic ("closealllight");
				carzt = "请关闭所有灯光";
			}
			index_count ++;
		}

		// A silent wait after the close-all-lights prompt: no light is checked, and the state
		// moves on after more than 300 frames.
		if (!isyjxs && yjxsstate.Equals ("playmoni2")) {
			if (index_count > 300) {
				yjxsstate = "mnyjstat1_start";
				index_count = 0;
			}
			index_count ++;
		}

		// After another wait of more than 300 frames the first light prompt plays, then the next
		// state gives about 450 more frames before checking.
		if (!isyjxs && yjxsstate.Equals ("mnyjstat1_start")) {
			if (index_count > 300) {
				yjxsstate = "mnyjstat1_entry1";
				index_count = 0;
				playMusic ("yejian_1");
			}
			index_count++;
		}
		if (!isyjxs && yjxsstate.Equals ("mnyjstat1_entry1")) {
			if (index_count > 450) {
				yjxsstate = "mnyjstat1_entry";
				index_count = 0;
			}
			index_count++;	
		}	
		// The low beam must be on: the step passes on the first frame _light_jinguang is true.
		// Otherwise the count shows in curkmname, and after more than 300 frames the run fails;
		// setting isyjxs stops every block from then on.
		if (!isyjxs && yjxsstate.Equals ("mnyjstat1_entry")) {
			if (_light_jinguang) {
				yjxsstate = "mnyjstat2_start1";
				index_count = 0;
				carzt = "模拟夜间行驶完成";
				playMusic ("d_ok");
			} else {
				if (index_count > 300) {
					carzt = "灯光操作不正确";
					playMusic ("buhege");
					isyjxs = true;
				} else {
					curkmname = "等待时间：" + index_count;
				}
				index_count ++;		
			}
		}	


		// Gap of more than 450 frames, then the prompt to switch to high beam and another wait
		// before the check.
		if (!isyjxs && yjxsstate.Equals ("mnyjstat2_start1")) {
			if (index_count > 450) {
				yjxsstate = "mnyjstat2_start";
				index_count = 0;
				playMusic ("bianyuanguang");
				carzt = "请将前照灯变换成远光";
			}
			index_count ++;
		}

		if (!isyjxs && yjxsstate.Equals ("mnyjstat2_start")) {
			if (index_count > 450) {
				yjxsstate = "mnyjstat2_entry";
				index_count = 0;
			}
			index_count++;
		}
		
		// The high-beam flag must be on within 450 frames; the beam flags are separate, so the low
		// beam may stay on as well.
		if (!isyjxs && yjxsstate.Equals ("mnyjstat2_entry")) {
			if (_light_yuanguang) {
				yjxsstate = "mnyjstat3_start1";
				index_count = 0;
				playMusic ("d_ok");
			} else {
				if (index_count > 450) {
					carzt = "灯光操作不正确";
					playMusic ("buhege");
					isyjxs = true;
				} else {
					curkmname = "等待时间：" + index_count;
				}
				index_count ++;		
			}			
		}		
	


		// Gap, then the meeting-traffic prompt, then a wait before the low-beam check below.
		if (!isyjxs && yjxsstate.Equals ("mnyjstat3_start1")) {
			if (index_count > 450) {
				yjxsstate = "mnyjstat3_start";
				carzt = "夜间在窄路与非机动车会车、夜间与机动车会车、夜间同方向近距离跟车行驶";
				index_count = 0;
				playMusic ("yejianhuiche");
			}
			index_count ++;
		}		

		if (!isyjxs && yjxsstate.Equals ("mnyjstat3_start")) {
			if (index_count > 450) {
				yjxsstate = "mnyjstat3_entry";
				index_count = 0;
			}
			index_count++;
		}
		
		// Same rule as the first check with a 450-frame limit: the low-beam flag must be on.
		if (!isyjxs && yjxsstate.Equals ("mnyjstat3_entry")) {
			if (_light_jinguang) {
				yjxsstate = "mnyjstat4_start1";
				index_count = 0;
				playMusic ("d_ok");
			} else {
				if (index_count > 450) {
					carzt = "灯光操作不正确";
					playMusic ("buhege");
					isyjxs = true;
				} else {
					curkmname = "等待时间：" + index_count;
				}
				index_count ++;		
			}			
		}		
		
		
		// Gap, then the prompt for bends and crossings, followed by a longer wait of more than 540
		// frames.
		if (!isyjxs && yjxsstate.Equals ("mnyjstat4_start1")) {
			if (index_count > 450) {
				yjxsstate = "mnyjstat4_start";
				index_count = 0;
				carzt = "夜间通过急弯、人行横道，夜间通过没有交通信号灯的路口";
				playMusic ("nosigle");
			}
			index_count ++;
		}	
		


		if (!isyjxs && yjxsstate.Equals ("mnyjstat4_start")) {
			if (index_count > 540) {
				yjxsstate = "mnyjstat4_entry";
				index_count = 0;
			}
			index_count++;
		}
		
		// temp_yuanguang and temp_jinguang latch: each beam only needs to be on at some frame in
		// this state, not both at once. High beam at frame 10 and low beam at frame 200 pass at
		// frame 200. Only this state sets them and nothing in this class clears them.
		if (!isyjxs && yjxsstate.Equals ("mnyjstat4_entry")) {
			if (_light_yuanguang) {
				temp_yuanguang = true;
			}
			if (_light_jinguang) {
				temp_jinguang = true;
			}
			if (temp_yuanguang && temp_jinguang) {
				yjxsstate = "mnyjstat5_start1";
				index_count = 0;
				playMusic ("d_ok");
				carzt = "夜间在道路上发生交通事故妨碍交通又难以移动";
			} else {
				if (index_count > 450) {
					carzt = "灯光操作不正确";
					playMusic ("buhege");
					isyjxs = true;
				} else {
					curkmname = "等待时间：" + index_count;
				}
				index_count ++;		
			}		
		}





		// Gap, then the prompt for a breakdown, then a wait of more than 540 frames.
		if (!isyjxs && yjxsstate.Equals ("mnyjstat5_start1")) {
			if (index_count > 450) {
				yjxsstate = "mnyjstat5_start";
				playMusic ("noMove");
				index_count = 0;
			}
			index_count ++;
		}	
		
		
		
		if (!isyjxs && yjxsstate.Equals ("mnyjstat5_start")) {
			if (index_count > 540) {
				yjxsstate = "mnyjstat5_entry";
				index_count = 0;
			}
			index_count++;
		}
		
		// Both turn flags must be on at the same time, as _click_shuangshan sets them, within 450
		// frames.
		if (!isyjxs && yjxsstate.Equals ("mnyjstat5_entry")) {
			if (_light_leftTurn && _light_rightTurn) {
				yjxsstate = "mnyjstat6_start1";
				index_count = 0;
				playMusic ("d_ok");
			} else {
				if (index_count > 450) {
					carzt = "灯光操作不正确";
					playMusic ("buhege");
					isyjxs = true;
				} else {
					curkmname = "等待时间：" + index_count;
				}
				index_count ++;		
			}			
		}		
		
		
		// Gap, then the second close-all-lights prompt.
		if (!isyjxs && yjxsstate.Equals ("mnyjstat6_start1")) {
			if (index_count > 450) {
				yjxsstate = "mnyjstat6_start";
				carzt = "请关闭所有灯光";
				playMusic ("closealllight");
				index_count = 0;
			}
			index_count ++;
		}	
		
		
		
		if (!isyjxs && yjxsstate.Equals ("mnyjstat6_start")) {
			if (index_count > 450) {
				yjxsstate = "mnyjstat6_entry";
				index_count = 0;
			}
			index_count++;
		}
		
		// The final state completes after more than 450 frames without reading any light flag,
		// setting isyjxs and playing the next-item clip.
		if (!isyjxs && yjxsstate.Equals ("mnyjstat6_entry")) {
			if (index_count > 450) {
				isyjxs = true;
				carzt = "关闭所有灯光";
				playMusic ("next_qibu");
			}
			index_count++;	
		}

	}
	
	
	
	/// <summary>
	/// The qibu.
	/// </summary>
	/// <param name="other">Other.</param>
	/// <param name="intType">Int type.</param>
	/// <param name="_car">_car.</param>
	public void qibu (Collider other, string intType, GameObject _car)
	{
		// Acts once, when the car enters "qibujieshu" with "kmend" and the item is not yet done. A
		// missing left indicator or a missing horn each set km_qibu and play the same clip, so
		// with both missing it plays twice. Only when both are present does the pass branch run,
		// because km_qibu is still false; score is not changed here.
		if (other.name.Equals ("qibujieshu") && !km_qibu && intType.Equals ("kmend")) {
			curkmname = "车辆起步";
			if (!_light_leftTurn) {
				km_qibu = true;
				playMusic ("nodengguang");
				print ("起步没有开启转向灯考试不合格");
			}
			if (!_laba) {
				km_qibu = true;
				playMusic ("nodengguang");
				print ("起步没有打喇叭考试不合格");			
			}
			if (_light_leftTurn && _laba && !km_qibu) {
				km_qibu = true;
				carzt = "起步结束";
				curkmname = "起步结束";
				playMusic ("qibujieshu");
			}
		}
	}

	/// <summary>
	/// 直线行驶是否结束.
	/// </summary>
	/// <returns><c>true</c>, if son was zhixianed, <c>false</c> otherwise.</returns>
	/// <param name="other">Other.</param>
	/// <param name="intType">Int type.</param>
	/// <param name="_car">_car.</param>
	public Boolean zhixian (Collider other, string intType, GameObject _car)
	{
		// Starts the straight-line item once: it needs an empty state and an unfinished item, and
		// records the item type that Update's registration check looks at.
		if (other.name.Equals ("_zx_start_cube") && zxstate.Equals (string.Empty) && !iszhixian) {
			curkmtype = "_zx_start_cube";
			zxstate = "kmstart";
			playMusic ("zhixian");
			curkmname = "直线行驶";
			carzt = "直线行驶开始考试";
		}
		
		//处于中间打转线斜线
		if (zxstate.Equals ("kmstart") && !iszhixian) {
			// The car is treated as a point on the ground plane using x and z; z is stored in _y.
			float _x = _car.transform.position.x;
			float _y = _car.transform.position.z;
			// Distance from the car to the line through the two marker points by Heron's formula:
			// c is the marker separation, a and b the car-to-marker distances, S the triangle area
			// and d = 2S/c its height. For markers (0,0), (10,0) and car (5,3): c=10, a=b≈5.831,
			// p≈10.831, S=15, d=3. The markers must differ, since c is the divisor.
			float c = (float)Math.Sqrt (Math.Pow ((_zx_x - _zx1_x), 2) + Math.Pow ((_zx_y - _zx1_y), 2));
			float a = (float)Math.Sqrt (Math.Pow ((_x - _zx_x), 2) + Math.Pow ((_y - _zx_y), 2));
			float b = (float)Math.Sqrt (Math.Pow ((_x - _zx1_x), 2) + Math.Pow ((_y - _zx1_y), 2));
			float p = (c + a + b) / 2;
			float S = (float)Math.Sqrt (p * (p - c) * (p - a) * (p - b));
			float d = S * 2 / c;
			carzt = "直线行驶评判中--偏移距离：" + d + "---x:" + _x + "  y:" + _y;
			// olddis of 0 means no sample yet, so the first reading becomes the reference. Each
			// reading is compared with the previous one, not with a fixed centre: 3.0 then 4.2
			// (change 1.2) passes and 4.2 becomes the reference, while 3.0 then 4.6 (change 1.6)
			// ends the item with score and speed set to 0.
			if (olddis == 0) {
				olddis = d;
			}
			float cha = Math.Abs (d - olddis);
			if (cha > 1.5) {
				score=0;
				zxstate = string.Empty;
				carzt = "直线行驶结束";
				speed=0;
				playMusic ("40301");
				iszhixian = true;
			} else {
				olddis = d;
			}
		}
	
		// Reaching the end cube after the start records "zxxs" in listKmOver and marks the item
		// done.
		if (other.name.Equals ("_zx_end_cube") && !zxstate.Equals (string.Empty) && !iszhixian) {
			listKmOver.Add ("zxxs");
			zxstate = string.Empty;
			iszhixian = true;
			carzt = "直线行驶结束";
			playMusic ("zhixianjieshu");
		}

		// Returns true on every path, and the trigger callbacks ignore the value.
		return true;
	}

	/// <summary>
	/// 直线行驶的第一根线.
	/// </summary>
	public void zx_init ()
	{
		// Looks up the line markers once; the two point positions are copied, so moving those
		// objects later does not move the reference line.
		_zx_start_cube = (GameObject.Find ("_zx_start_cube"));
		_zx_end_cube = (GameObject.Find ("_zx_end_cube"));
		_start_point_cube=(GameObject.Find ("_start_point_cube"));
		_end_point_cube=(GameObject.Find ("_end_point_cube"));

		_zx_x=_start_point_cube.transform.position.x;
		_zx_y=_start_point_cube.transform.position.z;

		_zx1_x=_end_point_cube.transform.position.x;
		_zx1_y=_end_point_cube.transform.position.z;
	}

	/// <summary>
	/// Bgcd the specified other, intType and _car.
	/// </summary>
	/// <param name="other">Other.</param>
	/// <param name="intType">Int type.</param>
	/// <param name="_car">_car.</param>
	public void bgcd (Collider other, string intType, GameObject _car)
	{
		
		// Starts the lane-change item once, on the start cube while it is unfinished and idle.
		if (other.name.Equals ("_bgcd_start_cube") && !isbgcdover && bgcdstat.Equals (string.Empty)) {
			bgcdstat = "bgcdstart";
			carzt = "变更车道开始考试";
			playMusic ("biangenchedao");
			curkmname = "变更车道开始";
		}
		
		
		// Lane flags are set on entry and cleared on exit even before the item starts, so the
		// car's lane is already known when evaluation begins.
		if (intType.Equals ("exit") && !isbgcdover) {
			if (other.name.Equals ("_bgcd_chedao1_cube")) {
				carzt = "出车道1";
				chedao1 = false;
			}
			if (other.name.Equals ("_bgcd_chedao2_cube")) {
				carzt = "出车道2";
				chedao2 = false;
			}
			
			if (other.name.Equals ("_bgcd_chedao3_cube")) {
				carzt = "出车道3";
				chedao3 = false;
			}
			
			if (other.name.Equals ("_bgcd_chedao4_cube")) {
				carzt = "出车道4";
				chedao4 = false;
			}
		}
		
		
		if (intType.Equals ("into") && !isbgcdover) {
			if (other.name.Equals ("_bgcd_chedao1_cube")) {
				carzt = "在车道1";
				chedao1 = true;
			}
			if (other.name.Equals ("_bgcd_chedao2_cube")) {
				carzt = "在车道2";
				chedao2 = true;
			}
			
			if (other.name.Equals ("_bgcd_chedao3_cube")) {
				carzt = "在车道3";
				chedao3 = true;
			}
			
			if (other.name.Equals ("_bgcd_chedao4_cube")) {
				carzt = "在车道4";
				chedao4 = true;
			}
			// car_chedao_info copies carzt even when the collider was not a lane cube, in which
			// case it holds whatever status was last written.
			car_chedao_info = carzt;
		}

		// Runs on trigger stay after the start. A lane counts only when exactly one of the four
		// flags is set, so straddling two lanes matches no block and changes nothing. The first
		// single lane seen is kept in firstcd; the first later moment in a different single lane
		// ends the item.
		if (bgcdstat.Equals ("bgcdstart") && (intType.Equals ("chedao")) && !isbgcdover) {
			car_chedao_chedao = chedao1 + "-" + chedao2 + "-" + chedao3 + "-" + chedao4;
			// These two strings are built for display or logging; no check in this class reads
			// them.
			car_chedao = Time.deltaTime + ":" + firstcd;
			// Alone in lane 1 after starting elsewhere: the item passes only if the left indicator
			// is on at that moment, otherwise score and speed go to 0. Only the left flag is read,
			// whichever way the car moved.
			if (chedao1 && !chedao2 && !chedao3 && !chedao4) { 
				carzt = "在一车道";
				if (firstcd.Equals (string.Empty)) {
					firstcd = "chedao1";
				}
				
				if (!firstcd.Equals (string.Empty) && !firstcd.Equals ("chedao1")) {
					//变更车道考试合格
					//开关灯光
					if (_light_leftTurn) {
						carzt = "变更车道合格";
						isbgcdhege = true;
						isbgcdover = true;
						//发送合格
						playMusic ("biangenchedaojieshu");
					} else {
						carzt = "不能正确使用灯光";
						score = 0;
						speed = 0;
						isbgcdhege = false;
						isbgcdover = true;
						//发送不合格音频
						playMusic ("nodengguang");
					}
				}
			}
			
			// Same rule for lane 2: from firstcd "chedao1", being alone in lane 2 ends the item
			// and checks the left indicator.
			if (!chedao1 && chedao2 && !chedao3 && !chedao4) { 
				carzt = "在二车道";
				if (firstcd.Equals (string.Empty)) {
					firstcd = "chedao2";
				}
				
				if (!firstcd.Equals (string.Empty) && !firstcd.Equals ("chedao2")) {
					//变更车道考试合格
					//开关灯光
					if (_light_leftTurn) {
						carzt = "变更车道合格";
						isbgcdhege = true;
						isbgcdover = true;
						//发送合格
						playMusic ("biangenchedaojieshu");
					} else {
						carzt = "不能正确使用灯光";
						score = 0;
						speed = 0;
						isbgcdhege = false;
						isbgcdover = true;
						//发送不合格音频
						playMusic ("nodengguang");
					}
				}
			}
			
			// Same rule for lane 3.
			if (!chedao1 && !chedao2 && chedao3 && !chedao4) { 
				carzt = "在三车道";
				if (firstcd.Equals (string.Empty)) {
					firstcd = "chedao3";
				}
				
				if (!firstcd.Equals (string.Empty) && !firstcd.Equals ("chedao3")) {
					//变更车道考试合格
					//开关灯光
					if (_light_leftTurn) {
						carzt = "变更车道合格";
						isbgcdhege = true;
						isbgcdover = true;
						//发送合格
						playMusic ("biangenchedaojieshu");
					} else {
						carzt = "不能正确使用灯光";
						score = 0;
						speed = 0;
						isbgcdhege = false;
						isbgcdover = true;
						//发送不合格音频
						playMusic ("nodengguang");
					}
				}
			}
			
			// Same rule for lane 4.
			if (!chedao1 && !chedao2 && !chedao3 && chedao4) { 
				carzt = "在四车道";
				if (firstcd.Equals (string.Empty)) {
					firstcd = "chedao4";
				}
				
				if (!firstcd.Equals (string.Empty) && !firstcd.Equals ("chedao4")) {
					//变更车道考试合格
					//开关灯光
					if (_light_leftTurn) {
						carzt = "变更车道合格";
						isbgcdhege = true;
						isbgcdover = true;
						//发送合格
						playMusic ("biangenchedaojieshu");
					} else {
						carzt = "不能正确使用灯光";
						score = 0;
						speed = 0;
						isbgcdhege = false;
						isbgcdover = true;
						//发送不合格音频
						playMusic ("nodengguang");
					}
				}
			}
			
		}
		
		
		// Reaching the end cube before a lane change fails the item. Once it is over, every later
		// call clears the lane flags and sequence strings so no leftover values remain.
		if (other.name.Equals ("_bgcd_end_cube") && !isbgcdover) {
			//发送不合格音频
			bgcdstat = string.Empty;
			isbgcdover = true;
			playMusic ("buhege");
		} else if (isbgcdover) {
			chedao1 = false;
			chedao2 = false;
			chedao3 = false;
			chedao4 = false;
			firstcd = string.Empty;
			secondcd = string.Empty;
			threecd = string.Empty;
		}
	}


	/// <summary>
	/// Bgcds the init.
	/// </summary>
	public void bgcd_init ()
	{
		// bgcd matches collider names directly and does not read these references.
		_bgcd_start_cube = (GameObject.Find ("_bgcd_start_cube"));
		_bgcd_end_cube = (GameObject.Find ("_bgcd_end_cube"));
		
		_bgcd_chedao1_cube = (GameObject.Find ("_bgcd_chedao1_cube"));
		_bgcd_chedao2_cube = (GameObject.Find ("_bgcd_chedao2_cube"));
		_bgcd_chedao3_cube = (GameObject.Find ("_bgcd_chedao3_cube"));
		_bgcd_chedao4_cube = (GameObject.Find ("_bgcd_chedao4_cube"));
	}

	/// <summary>
	/// Chaoche the specified other, intType and _car.
	/// </summary>
	/// <param name="other">Other.</param>
	/// <param name="intType">Int type.</param>
	/// <param name="_car">_car.</param>
	public void chaoche (Collider other, string intType, GameObject _car)
	{
		// Starts the overtaking item once, on the start cube while it is unfinished and idle.
		if (other.name.Equals ("_chaoche_start_cube") && !ischaocheover && chaochestat.Equals (string.Empty)) {
			chaochestat = "chaochestart";
			carzt = "超车开始考试";
			playMusic ("chaoche");
			curkmname = "超车开始";
		}
		
		
		// Lane flags for this item are kept the same way as in bgcd, in the separate ch_ fields.
		if (intType.Equals ("exit") && !ischaocheover) {
			if (other.name.Equals ("_chaoche_chedao1_cube")) {
				carzt = "出车道1";
				ch_chedao1 = false;
			}
			if (other.name.Equals ("_chaoche_chedao2_cube")) {
				carzt = "出车道2";
				ch_chedao2 = false;
			}
			
			if (other.name.Equals ("_chaoche_chedao3_cube")) {
				carzt = "出车道3";
				ch_chedao3 = false;
			}
			
			if (other.name.Equals ("_chaoche_chedao4_cube")) {
				carzt = "出车道4";
				ch_chedao4 = false;
			}
		}
		
		if (intType.Equals ("into") && !ischaocheover) {
			if (other.name.Equals ("_chaoche_chedao1_cube")) {
				carzt = "在车道1";
				ch_chedao1 = true;
			}
			if (other.name.Equals ("_chaoche_chedao2_cube")) {
				carzt = "在车道2";
				ch_chedao2 = true;
			}
			
			if (other.name.Equals ("_chaoche_chedao3_cube")) {
				carzt = "在车道3";
				ch_chedao3 = true;
			}
			
			if (other.name.Equals ("_chaoche_chedao4_cube")) {
				carzt = "在车道4";
				ch_chedao4 = true;
			}
			car_chedao_info = carzt;
		}
		// Tracks single-lane phases. From a start in lane 2: ch_firstcd becomes chedao2; moving to
		// lane 1 sets ch_secondcd to chedao1; returning to lane 2 sets ch_threecd to chedao2. When
		// first equals third and differs from second, the item ends. The patterns 1-2-1, 2-3-2 and
		// 3-4-3, out to the higher-numbered lane and back, fail with score 0; any other return
		// passes if either indicator is on.
		if (chaochestat.Equals ("chaochestart") && (intType.Equals ("chedao")) && !ischaocheover) {
			car_chedao_chedao = "超车状态：" + ch_chedao1 + "-" + ch_chedao2 + "-" + ch_chedao3 + "-" + ch_chedao4;
			car_chedao = Time.deltaTime + ":" + ch_firstcd + ":" + ch_secondcd + ":" + ch_threecd;
			// While a later lane differs from the first, ch_secondcd keeps being overwritten with
			// the latest lane, and ch_threecd is only set once the car is back in a lane other
			// than the second.
			if (ch_chedao1 && !ch_chedao2 && !ch_chedao3 && !ch_chedao4) { 
				carzt = "在一车道";
				if (ch_firstcd.Equals (string.Empty)) {
					ch_firstcd = "chedao1";
				}
				
				if (!ch_firstcd.Equals (string.Empty) && !ch_firstcd.Equals ("chedao1")) {
					ch_secondcd = "chedao1";
				}
				
				if (!ch_secondcd.Equals (string.Empty) && !ch_secondcd.Equals ("chedao1")) {
					ch_threecd = "chedao1";
				}
				
				
				
				
				// In this block the higher-lane patterns play "buhege"; the lane 2, 3 and 4 blocks
				// play "41402" for the same case.
				if (ch_firstcd.Equals (ch_threecd) && !ch_firstcd.Equals (ch_secondcd) && !ch_threecd.Equals (ch_secondcd)) {
					if (ch_firstcd.Equals ("chedao1") && ch_secondcd.Equals ("chedao2") && ch_threecd.Equals ("chedao1")) {
						carzt = "右超车";
						ischaochehege = true;
						ischaocheover = true;
						score = 0;
						speed = 0;
						playMusic ("buhege");
					} else if (ch_firstcd.Equals ("chedao2") && ch_secondcd.Equals ("chedao3") && ch_threecd.Equals ("chedao2")) {
						carzt = "右超车";
						ischaochehege = true;
						ischaocheover = true;
						score = 0;
						speed = 0;
						playMusic ("buhege");
					} else if (ch_firstcd.Equals ("chedao3") && ch_secondcd.Equals ("chedao4") && ch_threecd.Equals ("chedao3")) {
						carzt = "右超车";
						ischaochehege = true;
						ischaocheover = true;
						score = 0;
						speed = 0;
						playMusic ("buhege");
					} else {
						if (_light_leftTurn || _light_rightTurn) {
							carzt = "超车合格";
							ischaochehege = true;
							ischaocheover = true;
							playMusic ("chaochejieshu");							
						} else {
							carzt = "不能正确使用灯光";
							score = 0;
							speed = 0;
							ischaochehege = true;
							ischaocheover = true;
							playMusic ("nodengguang");
						}
					}
				}
			}
			
			// Same sequence rules for lane 2.
			if (!ch_chedao1 && ch_chedao2 && !ch_chedao3 && !ch_chedao4) { 
				carzt = "在二车道";
				if (ch_firstcd.Equals (string.Empty)) {
					ch_firstcd = "chedao2";
				}
				
				if (!ch_firstcd.Equals (string.Empty) && !ch_firstcd.Equals ("chedao2")) {
					ch_secondcd = "chedao2";
				}
				
				if (!ch_secondcd.Equals (string.Empty) && !ch_secondcd.Equals ("chedao2")) {
					ch_threecd = "chedao2";
				}
				if (ch_firstcd.Equals (ch_threecd) && !ch_firstcd.Equals (ch_secondcd) && !ch_threecd.Equals (ch_secondcd)) {
					if (ch_firstcd.Equals ("chedao1") && ch_secondcd.Equals ("chedao2") && ch_threecd.Equals ("chedao1")) {
						carzt = "右超车";
						ischaochehege = true;
						ischaocheover = true;
						score = 0;
						speed = 0;
						playMusic ("41402");
					} else if (ch_firstcd.Equals ("chedao2") && ch_secondcd.Equals ("chedao3") && ch_threecd.Equals ("chedao2")) {
						carzt = "右超车";
						ischaochehege = true;
						ischaocheover = true;
						score = 0;
						speed = 0;
						playMusic ("41402");
					} else if (ch_firstcd.Equals ("chedao3") && ch_secondcd.Equals ("chedao4") && ch_threecd.Equals ("chedao3")) {
						carzt = "右超车";
						ischaochehege = true;
						ischaocheover = true;
						score = 0;
						speed = 0;
						playMusic ("41402");
					} else {
						if (_light_leftTurn || _light_rightTurn) {
							carzt = "超车合格";
							ischaochehege = true;
							ischaocheover = true;
							playMusic ("chaochejieshu");							
						} else {
							carzt = "不能正确使用灯光";
							score = 0;
							speed = 0;
							ischaochehege = true;
							ischaocheover = true;
							playMusic ("nodengguang");
						}
					}
				}
			}
			
			// Same rules for lane 3.
			if (!ch_chedao1 && !ch_chedao2 && ch_chedao3 && !ch_chedao4) { 
				carzt = "在三车道";
				if (ch_firstcd.Equals (string.Empty)) {
					ch_firstcd = "chedao3";
				}
				
				if (!ch_firstcd.Equals (string.Empty) && !ch_firstcd.Equals ("chedao3")) {
					ch_secondcd = "chedao3";
				}
				if (!ch_secondcd.Equals (string.Empty) && !ch_secondcd.Equals ("chedao3")) {
					ch_threecd = "chedao3";
				}
				if (ch_firstcd.Equals (ch_threecd) && !ch_firstcd.Equals (secondcd) && !ch_threecd.Equals (ch_secondcd)) {
					if (ch_firstcd.Equals ("chedao1") && ch_secondcd.Equals ("chedao2") && ch_threecd.Equals ("chedao1")) {
						carzt = "右超车";
						ischaochehege = true;
						ischaocheover = true;
						score = 0;
						speed = 0;
						playMusic ("41402");
					} else if (ch_firstcd.Equals ("chedao2") && ch_secondcd.Equals ("chedao3") && ch_threecd.Equals ("chedao2")) {
						carzt = "右超车";
						ischaochehege = true;
						ischaocheover = true;
						score = 0;
						speed = 0;
						playMusic ("41402");
					} else if (ch_firstcd.Equals ("chedao3") && ch_secondcd.Equals ("chedao4") && ch_threecd.Equals ("chedao3")) {
						carzt = "右超车";
						ischaochehege = true;
						ischaocheover = true;
						score = 0;
						speed = 0;
						playMusic ("41402");
					} else {
						if (_light_leftTurn || _light_rightTurn) {
							carzt = "超车合格";
							ischaochehege = true;
							ischaocheover = true;
							playMusic ("chaochejieshu");							
						} else {
							carzt = "不能正确使用灯光";
							score = 0;
							speed = 0;
							ischaochehege = true;
							ischaocheover = true;
							playMusic ("nodengguang");
						}
					}
				}
			}
			
			
			// Same rules for lane 4.
			if (!ch_chedao1 && !ch_chedao2 && !ch_chedao3 && ch_chedao4) { 
				carzt = "在四车道";
				if (ch_firstcd.Equals (string.Empty)) {
					ch_firstcd = "chedao4";
				}
				
				if (!ch_firstcd.Equals (string.Empty) && !ch_firstcd.Equals ("chedao4")) {
					ch_secondcd = "chedao4";
				}
				
				if (!ch_secondcd.Equals (string.Empty) && !ch_secondcd.Equals ("chedao4")) {
					ch_threecd = "chedao4";
				}
				
				if (ch_firstcd.Equals (ch_threecd) && !ch_firstcd.Equals (ch_secondcd) && !ch_threecd.Equals (ch_secondcd)) {
					if (ch_firstcd.Equals ("chedao1") && ch_secondcd.Equals ("chedao2") && ch_threecd.Equals ("chedao1")) {
						carzt = "右超车";
						score = 0;
						speed = 0;
						ischaochehege = true;
						ischaocheover = true;
						playMusic ("41402");
					} else if (ch_firstcd.Equals ("chedao2") && ch_secondcd.Equals ("chedao3") && ch_threecd.Equals ("chedao2")) {
						carzt = "右超车";
						score = 0;
						speed = 0;
						ischaochehege = true;
						ischaocheover = true;
						playMusic ("41402");
					} else if (ch_firstcd.Equals ("chedao3") && ch_secondcd.Equals ("chedao4") && ch_threecd.Equals ("chedao3")) {
						carzt = "右超车";
						score = 0;
						speed = 0;
						ischaochehege = true;
						ischaocheover = true;
						playMusic ("41402");
					} else {
						if (_light_leftTurn || _light_rightTurn) {
							carzt = "超车合格";
							ischaochehege = true;
							ischaocheover = true;
							playMusic ("chaochejieshu");							
						} else {
							carzt = "不能正确使用灯光";
							score = 0;
							speed = 0;
							ischaochehege = true;
							ischaocheover = true;
							playMusic ("nodengguang");
						}
					}
				}
			}
		}
		
		
		// Reaching the end cube before the item finishes fails it; unlike bgcd, the lane flags and
		// sequence strings are left as they are.
		if (other.name.Equals ("_chaoche_end_cube") && !ischaocheover) {
			//发送不合格音频
			chaochestat = string.Empty;
			ischaocheover = true;
			playMusic ("buhege");
		}



	    
	}


	/// <summary>
	/// Chaoches the init.
	/// </summary>
	public void chaoche_init ()
	{
		// chaoche matches collider names directly and does not read these references.
		_chaoche_start_cube = (GameObject.Find ("_chaoche_start_cube"));
		_chaoche_end_cube = (GameObject.Find ("_chaoche_end_cube"));
		
		_chaoche_chedao1_cube = (GameObject.Find ("_chaoche_chedao1_cube"));
		_chaoche_chedao2_cube = (GameObject.Find ("_chaoche_chedao2_cube"));
		_chaoche_chedao3_cube = (GameObject.Find ("_chaoche_chedao3_cube"));
		_chaoche_chedao4_cube = (GameObject.Find ("_chaoche_chedao4_cube"));
	}

	/// <summary>
	/// Huiches the init.
	/// </summary>
	public void huiche_init ()
	{
		// huiche matches names directly; none of the init methods except zx_init is called from
		// Start.
		_huiche_start_cube = (GameObject.Find ("_huiche_start_cube"));
		_huiche_end_cube = (GameObject.Find ("_huiche_end_cube"));
	}

	/// <summary>
	/// 会车.
	/// </summary>
	/// <param name="other">Other.</param>
	/// <param name="intType">Int type.</param>
	/// <param name="_car">_car.</param>
	public void huiche (Collider other, string intType, GameObject _car)
	{
		// Starts the meeting item once, on the start cube while idle.
		if (other.name.Equals ("_huiche_start_cube") && !ishuiche && huichestat.Equals (string.Empty)) {
			huichestat = "huichestart";
			carzt = "通过会车开始考试";
			playMusic ("huiche");
			curkmname = "会车开始";
		}
		// Not tied to any collider: after the start, any trigger entry with speed above 35 fails
		// the item, so 36 fails and 35 passes. huiche is only called on trigger entry, so speed is
		// only checked at those moments.
		if (huichestat.Equals ("huichestart") && !ishuiche && speed > 35) {
			carzt = "会车时不减速";
			playMusic ("41201");
			ishuiche = true;
			score = 0;
			speed = 0;
		}
		
		// Touching the slow-down cube during the item fails it as obstructing traffic on the
		// right.
		if (other.name.Equals ("_huiche_jiansu_cube") && !ishuiche && huichestat.Equals ("huichestart")) {
			carzt = "会车时妨碍右边车辆行驶";
			playMusic ("41301");
			ishuiche = true;
			score = 0;
			speed = 0;
		}
		
		// Reaching the end cube after the start completes the item if no failure happened first.
		if (other.name.Equals ("_huiche_end_cube") && !ishuiche && !huichestat.Equals (string.Empty)) {
			huichestat = string.Empty;
			ishuiche = true;
			playMusic ("huichejieshu");
		}
	}

	/// <summary>
	/// 通过学校_tgxx_start_cube.
	/// </summary>
	public void tgxx_init ()
	{
		// tgxx matches names directly and does not read these references.
		_tgxx_start_cube = (GameObject.Find ("_tgxx_start_cube"));
		_tgxx_end_cube = (GameObject.Find ("_tgxx_end_cube"));
	}

	/// <summary>
	/// 通过学校.
	/// </summary>
	/// <param name="other">Other.</param>
	/// <param name="intType">Int type.</param>
	/// <param name="_car">_car.</param>
	public void tgxx (Collider other, string intType, GameObject _car)
	{
		// Starts the school item once.
		if (other.name.Equals ("_tgxx_start_cube") && !istgxx && tgxxstat.Equals (string.Empty)) {
			tgxxstat = "tgxxstart";
			carzt = "通过学校开始考试";
			playMusic ("xuexiao");
			curkmname = "通过学校";
		}
		
		// Speed is checked only at the moment of entering the slow-down cube: 35 passes and 36
		// fails with score and speed set to 0.
		if (other.name.Equals ("_tgxx_jiansu_cube") && !istgxx && tgxxstat.Equals ("tgxxstart")) {
			carzt = "通过减速状态";
			if (speed > 35) {
				carzt = "考试不合格";
				playMusic ("41201");
				istgxx = true;
				score = 0;
				speed = 0;
			}
		}
		
		// The end cube only counts if the item was started, so reaching it first is ignored.
		if (other.name.Equals ("_tgxx_end_cube") && !istgxx && !tgxxstat.Equals (string.Empty)) {
			tgxxstat = string.Empty;
			istgxx = true;
			playMusic ("xuexiaojieshu");
		}
	}

	/// <summary>
	/// Tgrxhds the init.
	/// </summary>
	public void tgrxhd_init ()
	{
		// tgrxhd matches names directly and does not read these references.
		_tgrxhd_start_cube = (GameObject.Find ("_tgrxhd_start_cube"));
		_tgrxhd_end_cube = (GameObject.Find ("_tgrxhd_end_cube"));
	}

	/// <summary>
	/// 通过人行横道.
	/// </summary>
	/// <param name="other">Other.</param>
	/// <param name="intType">Int type.</param>
	/// <param name="_car">_car.</param>
	public void tgrxhd (Collider other, string intType, GameObject _car)
	{
		// Starts the crosswalk item once.
		if (other.name.Equals ("_tgrxhd_start_cube") && !istgrxhd && tgrxhdstat.Equals (string.Empty)) {
			tgrxhdstat = "tgrxhdstart";
			carzt = "通过人行横道开始考试";
			playMusic ("tgrxhd");
			curkmname = "通过人行横道";
		}
		
		// Same one-time speed check as the school item: above 35 on entering the slow-down cube
		// fails.
		if (other.name.Equals ("_tgrxhd_jiansu_cube") && !istgrxhd && tgrxhdstat.Equals ("tgrxhdstart")) {
			carzt = "通过减速状态";
			if (speed > 35) {
				carzt = "考试不合格";
				playMusic ("41201");
				istgrxhd = true;
				score = 0;
				speed = 0;
			}
		}
		
		// Ends the item only if it was started.
		if (other.name.Equals ("_tgrxhd_end_cube") && !istgrxhd && !tgrxhdstat.Equals (string.Empty)) {
			tgrxhdstat = string.Empty;
			istgrxhd = true;
			playMusic ("tgrxhdjieshu");
		}
	}

	/// <summary>
	/// Tggjzts the init.
	/// </summary>
	public void tggjzt_init ()
	{
		// tggjzt matches names directly and does not read these references.
		_tggjzt_start_cube = (GameObject.Find ("_tggjzt_start_cube"));
		_tggjzt_end_cube = (GameObject.Find ("_tggjzt_end_cube"));
	}

	/// <summary>
	/// 通过公交站台.
	/// </summary>
	/// <param name="other">Other.</param>
	/// <param name="intType">Int type.</param>
	/// <param name="_car">_car.</param>
	public void tggjzt (Collider other, string intType, GameObject _car)
	{
		// Starts the bus-stop item once.
		if (other.name.Equals ("_tggjzt_start_cube") && !istggjzt && tggjztstat. Equals (string.Empty)) {
			tggjztstat = "tggjztstart";
			carzt = "通过公交站台开始考试";
			playMusic ("tggjzt");
			curkmname = "通过公交站台";
		}
		
		// Same speed rule: above 35 on entering the slow-down cube fails.
		if (other.name.Equals ("_tggjzt_jiansu_cube") && !istggjzt && tggjztstat.Equals ("tggjztstart")) {
			carzt = "通过减速状态";
			if (speed > 35) {
				carzt = "考试不合格";
				playMusic ("41201");
				istggjzt = true;
				score = 0;
				speed = 0;
			}
		}
		
		// Ends the item only if it was started.
		if (other.name.Equals ("_tggjzt_end_cube") && !istggjzt && !tggjztstat.Equals (string.Empty)) {
			tggjztstat = string.Empty;
			istggjzt = true;
			playMusic ("tggjztjieshu");
		}
	}

	/// <summary>
	/// Tgszlks the init.
	/// </summary>
	public void tgszlk_init ()
	{
		// tgszlk matches names directly and does not read these references.
		_tgszlk_start_cube = (GameObject.Find ("_tgszlk_start_cube"));
		_tgszlk_end_cube = (GameObject.Find ("_tgszlk_end_cube"));
	}

	/// <summary>
	/// 通过十字路口.
	/// </summary>
	/// <param name="other">Other.</param>
	/// <param name="intType">Int type.</param>
	/// <param name="_car">_car.</param>
	public void tgszlk (Collider other, string intType, GameObject _car)
	{
		// Starts the intersection item once.
		if (other.name.Equals ("_tgszlk_start_cube") && !istgszlk && tgszlkstat.Equals (string.Empty)) {
			tgszlkstat = "tgszlkstart";
			carzt = "通过十字路口开始考试";
			playMusic ("tgszlk");
			curkmname = "通过十字路口";
		}
		
		if (other.name.Equals ("_tgszlk_jiansu_cube") && !istgszlk && tgszlkstat.Equals ("tgszlkstart")) {
			carzt = "通过减速状态";
			// The limit here is 34, so 35, which passes elsewhere, fails at this crossing.
			if (speed > 34) {
				carzt = "考试不合格";
				playMusic ("41201");
				istgszlk = true;
				score = 0;
				speed = 0;
			}
		}
		
		// Ends the item only if it was started.
		if (other.name.Equals ("_tgszlk_end_cube") && !istgszlk && !tgszlkstat.Equals (string.Empty)) {
			tgszlkstat = string.Empty;
			istgszlk = true;
			playMusic ("tgszlkjieshu");
		}
	}

	/// <summary>
	/// Bmjjds the init.百米加减档位
	/// </summary>
	public void bmjjd_init ()
	{
		// bmjjd matches names directly and does not read these references.
		_bmjjd_start_cube = (GameObject.Find ("_bmjjd_start_cube"));
		_bmjjd_end_cube = (GameObject.Find ("_bmjjd_end_cube"));
	}

	/// <summary>
	/// 百米加减.
	/// </summary>
	/// <param name="other">Other.</param>
	/// <param name="intType">Int type.</param>
	/// <param name="_car">_car.</param>
	public void bmjjd (Collider other, string intType, GameObject _car)
	{
		
		// Only start and end are tracked, each with its clip; no gear or speed is checked during
		// the item. It is called from both enter and stay, and the state string and flag stop it
		// repeating.
		if (other.name.Equals ("_bmjjd_start_cube") && !isbmjjd && bmjjdstat.Equals (string.Empty)) {
			bmjjdstat = "bmjjdstart";
			carzt = "加减档位操作开始考生";
			playMusic ("jjdwstart");
			curkmname = "加减档位操作";
		}
		
		// The end cube completes the item only if it was started.
		if (other.name.Equals ("_bmjjd_end_cube") && !isbmjjd && !bmjjdstat.Equals (string.Empty)) {
			bmjjdstat = string.Empty;
			isbmjjd = true;
			playMusic ("jjdwend");
		}
	}

	/// <summary>
	/// Dts the init.
	/// </summary>
	public void dt_init ()
	{
		// dt matches names directly and does not read these references.
		_dt_start_cube = (GameObject.Find ("_dt_start_cube"));
		_dt_end_cube = (GameObject.Find ("_dt_end_cube"));
	}

	/// <summary>
	/// 掉头.
	/// </summary>
	/// <param name="other">Other.</param>
	/// <param name="intType">Int type.</param>
	/// <param name="_car">_car.</param>
	public void dt (Collider other, string intType, GameObject _car)
	{
		
		// Starts the U-turn item once.
		if (other.name.Equals ("_dt_start_cube") && !isdtover && dtstat.Equals (string.Empty)) {
			dtstat = "dtstart";
			carzt = "掉头开始考试";
			playMusic ("diaotou");
			curkmname = "调头";
		}
		
		// Either error cube fails the item with score and speed at 0; neither error check reads
		// dtstat, so touching one before the start cube also fails it.
		if (other.name.Equals ("_dt_error_cube") && !isdtover) {
			isdtover = true;
			carzt = "不合格";
			score = 0;
			speed = 0;
			playMusic ("41502");
		}
		if (other.name.Equals ("_dt_error1_cube") && !isdtover) {
			isdtover = true;
			carzt = "不合格";
			score = 0;
			speed = 0;
			playMusic ("41502");
		}
		// The end cube marks the item done without checking dtstat or any indicator.
		if (other.name.Equals ("_dt_end_cube") && !isdtover) {
			playMusic ("diaotoujieshu");
			isdtover = true;
		}		
	}

	/// <summary>
	/// Kbtcs the init.
	/// </summary>
	public void kbtc_init ()
	{
		// kbtc matches names directly and does not read these references.
		_kbtc_start_cube = (GameObject.Find ("_kbtc_start_cube"));
		_kbtc_end_cube = (GameObject.Find ("_kbtc_end_cube"));
	}

	/// <summary>
	/// 靠边停车.
	/// </summary>
	/// <param name="other">Other.</param>
	/// <param name="intType">Int type.</param>
	/// <param name="_car">_car.</param>
	public void kbtc (Collider other, string intType, GameObject _car)
	{
		
		// The diagnostic string is rebuilt on every call, including calls for unrelated colliders.
		car_chedao_chedao = "靠边停车状态：" + kbtcstat + "---iskbtcover=" + iskbtcover + "--" + speed;
		// Starts the roadside-stop item once.
		if (other.name.Equals ("_kbtc_start_cube") && !iskbtcover && kbtcstat.Equals (string.Empty)) {
			kbtcstat = "kbtcstart";
			carzt = "靠边停车开始考试";
			playMusic ("kbtc");
			curkmname = "靠边停车";
		}

		// Touching the error cube fails the item and zeroes score and speed; kbtcstat stays
		// "kbtcstart", so the result countdown below still runs.
		if (other.name.Equals ("_kbtc_error_cube") && !iskbtcover) {
			iskbtcover = true;
			carzt = "不合格";
			playMusic ("kbtcno");
			score = 0;
			speed = 0;
			car_chedao_chedao = "靠边停车状态：" + kbtcstat;
		}
		
		// After the start, the first call with speed at or below 0 completes the item. kbtc runs
		// on trigger stay, so stopping while overlapping any trigger is seen on the next physics
		// step.
		if (speed <= 0 && kbtcstat.Equals ("kbtcstart") && !iskbtcover) {
			playMusic ("kbtcjieshu");
			iskbtcover= true;
		}		
		
		// After completion, each call with the car stopped adds one to kbtc_count, starting in the
		// same call that completed the item. On exactly the 300th call the final clip plays:
		// "ksjs" if score is at least 90, else "bukao". Failed checks set score to 0, so any
		// failure chooses the second clip; the counter is not reset, so this plays once.
		if (speed <= 0 && kbtcstat.Equals ("kbtcstart") && iskbtcover) {
			kbtc_count++;
			if(kbtc_count==300){
				if(score>=90){
					playMusic("ksjs");
				}else{
					playMusic("bukao");
				}
			}
		}
	}

	/// <summary>
	/// Zzws the init.
	/// </summary>
	public void zzw_init ()
	{
		// zzw matches its own collider names directly and does not read these references.
		_zzw_start_cube = (GameObject.Find ("_zzw_start_cube"));
		_zzw_end_cube = (GameObject.Find ("_zzw_end_cube"));
	}

	/// <summary>
	/// Zzw the specified other, intType and _car.
	/// </summary>
	/// <param name="other">Other.</param>
	/// <param name="intType">Int type.</param>
	/// <param name="_car">_car.</param>
	public void zzw (Collider other, string intType, GameObject _car)
	{
		// Starts on "_zuozhuan_start_cube", once.
		if (other.name.Equals ("_zuozhuan_start_cube") && !iszuozhuan && zuozhuanstat.Equals (string.Empty)) {
			zuozhuanstat = "zuozhuanstat";
			carzt = "右转弯开始考试";
			playMusic ("syzw");
			curkmname = "右转弯";
		}
		
		// After the start, any trigger entry while the right indicator is on latches
		// iszuozhuanLight. This block runs before the end check, so switching the indicator on
		// just before reaching the end cube still counts.
		if (zuozhuanstat.Equals ("zuozhuanstat") && !iszuozhuan && _light_rightTurn) {
			carzt = "转向灯正常";
			iszuozhuanLight = true;
		}
		
		// The end cube finishes the item whether or not it was started: it passes if the indicator
		// was latched and otherwise fails with speed and score at 0.
		if (other.name.Equals ("_zuozhuan_end_cube") && !iszuozhuan) {
			if (iszuozhuanLight) {
				zuozhuanstat = string.Empty;
				iszuozhuan = true;				
				playMusic ("eyzw");
			} else {
				zuozhuanstat = string.Empty;
				carzt = "右转前不打转向灯，考试不合格";
				iszuozhuan = true;
				speed=0;
				score=0;
				playMusic ("buhege");
			}
		}
		
	}

	/// <summary>
	/// Yzws the init.
	/// </summary>
	public void yzw_init ()
	{
		// yzw matches its own collider names directly and does not read these references.
		_yzw_start_cube = (GameObject.Find ("_yzw_start_cube"));
		_yzw_end_cube = (GameObject.Find ("_yzw_end_cube"));
	}

	/// <summary>
	/// Yzw the specified other, intType and _car.
	/// </summary>
	/// <param name="other">Other.</param>
	/// <param name="intType">Int type.</param>
	/// <param name="_car">_car.</param>
	public void yzw (Collider other, string intType, GameObject _car)
	{
		// Starts on "_youzhuan_start_cube", once.
		if (other.name.Equals ("_youzhuan_start_cube") && !isyouzhuan && youzhuanstat.Equals (string.Empty)) {
			youzhuanstat = "youzhuanstat";
			carzt = "路口左转弯开始考试";
			playMusic ("szzw");
			curkmname = "左转弯";
		}
		
		// After the start, any trigger entry while the left indicator is on latches
		// isyouzhuanLight; as in zzw, this runs before the end check in the same call.
		if (youzhuanstat.Equals ("youzhuanstat") && !isyouzhuan && _light_leftTurn) {
			carzt = "转向灯正常";
			isyouzhuanLight = true;
		}
		
		// The end cube finishes the item: it passes if the left indicator was latched, otherwise
		// it fails with speed and score at 0, including when the start cube was never reached.
		if (other.name.Equals ("_youzhuan_end_cube") && !isyouzhuan) {
			if (isyouzhuanLight) {
				youzhuanstat = string.Empty;
				isyouzhuan = true;				
				playMusic ("ezzw");
			} else {
				youzhuanstat = string.Empty;
				carzt = "左转向前不打转向灯，考试不合格";
				isyouzhuan = true;
				speed=0;
				score=0;
				playMusic ("buhege");
			}
		}
		
	}
}
