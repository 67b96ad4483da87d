/*
 * Tests that drive the scene through Player.Setup and Player.Handle, as lines on standard input
 * would, and capture everything written to Console. Every printed line is read as a sound played,
 * a script print or a GUI label. Start must run first in each case: it resets the static state
 * that persists across tests and Setups, redirects Console and builds the scene. Run then clears
 * the capture before each batch, so assertions see only what that batch printed. Expectations are
 * checked against visible output, the car's transform and the scripts' public fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// 通过 Player 的场景和事件行驾驶，和用户一样；读用户看到、听到的东西或者脚本的公开状态
/// </summary>
public class DrivingTests
{
	/// <summary>
	/// This writer lives for the whole test, across every Start and Run call in it. Console writes
	/// land here once Start has redirected them.
	/// </summary>
	readonly StringWriter output = new StringWriter ();
	MoveToForm car;

	/// <summary>
	/// 没有注册的数据目录里启动场景
	/// </summary>
	void Start (params string[] prefs)
	{
		// Application.persistentDataPath maps to the current directory, so files the scripts read
		// come from this temp folder. CreateDirectory leaves an existing folder as it is.
		Directory.SetCurrentDirectory (Directory.CreateDirectory (Path.Combine (Path.GetTempPath (), "driving-unregistered")).FullName);
		// These scores and flags are static, so they carry over from the previous Start or test
		// unless reset here.
		MoveToForm.score = 100;
		MoveToForm._debug = false;
		basesic.score = 100;
		// The redirect comes before Setup, so lines printed during the scripts' Start are captured
		// too.
		Console.SetOut (output);
		Player.Setup (prefs);
		car = GameObject.Find ("carMain").GetComponent (typeof(MoveToForm)) as MoveToForm;
	}

	/// <summary>
	/// 执行事件行，返回打印和播放的行
	/// </summary>
	List<string> Run (params string[] lines)
	{
		output.GetStringBuilder ().Clear ();
		foreach (string line in lines) {
			Player.Handle (line);
		}
		// Splitting drops blank lines, so each list entry is one printed message.
		return output.ToString ().Split (new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList ();
	}

	/// <summary>
	/// 碰撞的打印之外的行
	/// </summary>
	List<string> Sounds (params string[] lines)
	{
		// Collision prints are dropped so that exact sequences of sounds can be compared.
		return Run (lines).Where (line => !line.StartsWith ("进入碰撞中")).ToList ();
	}

	void FramesUntil (string sound)
	{
		// Runs one frame at a time until a frame prints the sound. It gives up after 2000 frames,
		// about 33 seconds at 1/60 s each.
		for (int n = 0; !Run ("frame").Contains (sound); n++) {
			Assert.True (n < 2000, sound + " never played");
		}
	}

	string Label {
		get { return car.BT_reg.GetComponentInChildren<UILabel> ().text; }
	}

	static Transform Of (string name)
	{
		return GameObject.Find (name).transform;
	}

	static bool On (string name)
	{
		return GameObject.Find (name).activeSelf;
	}

	static string[] Lanes (string item, params int[] lanes)
	{
		// Lanes("_bgcd", 1, 2) gives 7 lines: the item's start line, then Enter, Stay and Exit for
		// _bgcd_chedao1_cube, then the same three for chedao2.
		List<string> lines = new List<string> { "OnTriggerEnter " + item + "_start_cube" };
		foreach (int lane in lanes) {
			string cube = item + "_chedao" + lane + "_cube";
			lines.AddRange (new[] { "OnTriggerEnter " + cube, "OnTriggerStay " + cube, "OnTriggerExit " + cube });
		}
		return lines.ToArray ();
	}

	[Fact]
	public void SceneStartShowsThePromptOrTheTipAndPlacesTheCar ()
	{
		Start ();
		Assert.Equal ("准备点火", Label);

		Start ("dotype=xunlian", "zhuyi=zx");
		Assert.StartsWith ("温馨提示：控制好方向", Label);

		// sitestart places the car on the named line, facing heading 180.
		Start ("sitestart=_kbtc_start_cube");
		Assert.Equal (Of ("_kbtc_start_cube").position, Of ("carMain").position);
		Assert.Equal (180f, Of ("carMain").eulerAngles.y);
	}

	[Fact]
	public void IgnitionPlaysItsSoundsOnce ()
	{
		Start ();
		// A second ignition prints nothing, so the ignition sounds cannot repeat.
		Assert.Equal (new[] { "dahuo", "engine", "shangchejieshu" }, Run ("dianhuo_click"));
		Assert.Empty (Run ("dianhuo_click"));
	}

	[Fact]
	public void ThrottleNeedsIgnitionAndStopsAtZero ()
	{
		Start ();
		// Before ignition the throttle leaves speed at 0. After ignition one press gives 3, and
		// two brake presses bring it back to exactly 0.
		Run ("jiasu");
		Assert.Equal (0f, MoveToForm.speed);
		Run ("dianhuo_click", "jiasu");
		Assert.Equal (3f, MoveToForm.speed);
		Run ("jiansu", "jiansu");
		Assert.Equal (0f, MoveToForm.speed);
		// Two presses give speed 6, shown after one frame as a throttle slider of 0.06.
		Run ("jiasu", "jiasu", "gear 1", "frame");
		Assert.Equal (0.06f, car.youmen.value, 5);
	}

	[Fact]
	public void GearsDriveForwardBackOrSlowDown ()
	{
		Start ();
		Run ("dianhuo_click", "jiasu", "gear 1", "frame");
		// One frame lasts 1/60 s. Gear 1 at speed 3 moves 3/60 forward, gear 2 adds 6/60 for a
		// total of 9/60, and gear 6 moves back 3/60 to 6/60. Gear 0 leaves the car in place and
		// speed drops to 2.
		Assert.Equal (3 / 60f, Of ("carMain").position.z, 4);
		Run ("gear 2", "frame");
		Assert.Equal (9 / 60f, Of ("carMain").position.z, 4);
		Run ("gear 6", "frame");
		Assert.Equal (6 / 60f, Of ("carMain").position.z, 4);
		Run ("gear 0", "frame");
		Assert.Equal (2f, MoveToForm.speed);
		Assert.Equal (6 / 60f, Of ("carMain").position.z, 4);
	}

	[Fact]
	public void SteeringTurnsTheCarAndTheWheel ()
	{
		Start ();
		Run ("dianhuo_click", "gear 1");
		// Speed is set directly so that steering has an effect. ClickLeft turns the car to -0.5,
		// the wheel to 60 and the slider to 0.49, and ClickRight undoes all three.
		MoveToForm.speed = 60;
		Run ("ClickLeft");
		Assert.Equal (-0.5f, Of ("carMain").eulerAngles.y, 4);
		Assert.Equal (60f, Of ("Cube_fagxiangpan").eulerAngles.z);
		Assert.Equal (0.49f, car.fangxiagnpanValue.value, 4);
		Run ("ClickRight");
		Assert.Equal (0f, Of ("carMain").eulerAngles.y, 4);
		Assert.Equal (0f, Of ("Cube_fagxiangpan").eulerAngles.z);
		Assert.Equal (0.5f, car.fangxiagnpanValue.value, 4);
		// MoveToForm 和 common_mouse 都响应 A 和 D：按住一秒
		Run ("key A 60", "frame 60");
		// Holding A for 60 frames nets -20, written as -30 + 10 for the two scripts' parts.
		// Holding D as long brings the heading back to 0.
		Assert.Equal (-30 + 10, Of ("carMain").eulerAngles.y, 3);
		Run ("key D 60", "frame 60");
		Assert.Equal (0f, Of ("carMain").eulerAngles.y, 3);
	}

	[Fact]
	public void LightsFollowTheirButtonsAndTheHornSounds ()
	{
		Start ();
		// The signal blinks: it is on after the first frame, off after the next, and on again
		// seven frames later.
		Run ("dianhuo_click", "_click_Turn_left_click", "frame");
		Assert.True (On ("TurnLeft") && On ("turn_cube_left"));
		Run ("frame");
		Assert.False (On ("TurnLeft") || On ("turn_cube_left"));
		Run ("frame 7");
		Assert.True (On ("TurnLeft") && On ("turn_cube_left"));
		// Pressing right switches the left signal off. Pressing right again and then the hazard
		// button turns both on.
		Run ("_click_Turn_right_click");
		Assert.True (car._light_rightTurn && !car._light_leftTurn && !On ("TurnLeft"));
		Run ("_click_Turn_right_click", "_click_shuangshan");
		Assert.True (car._light_leftTurn && car._light_rightTurn);

		Run ("_click_yuanguang", "_click_jinguang", "frame");
		Assert.True (On ("turn_cube_yuanguang") && On ("turn_cube_jinguang"));
		Run ("_click_jinguang_guanbi", "frame");
		Assert.False (On ("turn_cube_yuanguang") || On ("turn_cube_jinguang"));

		Assert.Equal (new[] { "laba" }, Run ("_click_Laba_click"));
	}

	[Fact]
	public void NightDrivingLightExam ()
	{
		Start ();
		Run ("dianhuo_click", "moniyejian_click");
		// The night exam calls for each light in turn. Each correct light earns d_ok before the
		// next prompt is awaited.
		FramesUntil ("yejian_1");
		Run ("_click_jinguang");
		FramesUntil ("d_ok");
		FramesUntil ("bianyuanguang");
		Run ("_click_jinguang", "_click_yuanguang");
		FramesUntil ("d_ok");
		FramesUntil ("yejianhuiche");
		Run ("_click_yuanguang", "_click_jinguang");
		FramesUntil ("d_ok");
		FramesUntil ("nosigle");
		Run ("_click_yuanguang");
		FramesUntil ("d_ok");
		FramesUntil ("noMove");
		Run ("_click_shuangshan");
		FramesUntil ("d_ok");
		FramesUntil ("next_qibu");
		Assert.Equal ("关闭所有灯光", car.carzt);

		// With no light pressed at all, the exam ends with buhege.
		Start ();
		Run ("dianhuo_click", "moniyejian_click");
		FramesUntil ("buhege");
		Assert.Equal ("灯光操作不正确", car.carzt);
	}

	[Fact]
	public void StartNeedsTheLeftSignalAndTheHorn ()
	{
		Start ();
		Assert.Contains ("qibujieshu", Run ("_click_Turn_left_click", "_click_Laba_click", "OnTriggerEnter qibujieshu"));
		Assert.Equal ("起步结束", car.carzt);

		Start ();
		Assert.Contains ("nodengguang", Run ("OnTriggerEnter qibujieshu"));
		Assert.NotEqual ("起步结束", car.carzt);
	}

	[Fact]
	public void StraightLineFailsAJumpFromTheLineAndEndsAtItsEndLine ()
	{
		Start ();
		Assert.Contains ("zhixian", Run ("OnTriggerEnter _zx_start_cube"));
		// 0.5 m off the line at z 5 costs nothing. 2.5 m off at z 6 prints 40301 and the score
		// drops to 0.
		Of ("carMain").position = new Vector3 (0.5f, 0, 5);
		Run ("OnTriggerStay _zx_start_cube");
		Assert.Equal (100, MoveToForm.score);
		Of ("carMain").position = new Vector3 (2.5f, 0, 6);
		Assert.Contains ("40301", Run ("OnTriggerStay _zx_start_cube"));
		Assert.Equal (0, MoveToForm.score);

		Start ();
		Assert.Contains ("zhixianjieshu", Run ("OnTriggerEnter _zx_start_cube", "OnTriggerEnter _zx_end_cube"));
		Assert.Contains ("zxxs", car.listKmOver.Cast<string> ());
	}

	[Fact]
	public void LaneChangeNeedsTheLeftSignal ()
	{
		Start ();
		Run ("_click_Turn_left_click");
		Assert.Contains ("biangenchedaojieshu", Run (Lanes ("_bgcd", 1, 2)));
		Assert.Equal ("变更车道合格", car.carzt);

		Start ();
		Assert.Contains ("nodengguang", Run (Lanes ("_bgcd", 1, 2)));
		Assert.Equal ("不能正确使用灯光", car.carzt);
		Assert.Equal (0, MoveToForm.score);
	}

	[Fact]
	public void OvertakingOnTheLeftWithASignalPassesOnTheRightFails ()
	{
		Start ();
		Run ("_click_Turn_left_click");
		// Lanes 2, 1, 2 pass out on the left and come back. Lanes 1, 2, 1 overtake on the right
		// and fail.
		Assert.Contains ("chaochejieshu", Run (Lanes ("_chaoche", 2, 1, 2)));
		Assert.Equal ("超车合格", car.carzt);

		Start ();
		Run ("_click_Turn_left_click");
		Assert.Contains ("buhege", Run (Lanes ("_chaoche", 1, 2, 1)));
		Assert.Equal ("右超车", car.carzt);
		Assert.Equal (0, MoveToForm.score);
	}

	[Fact]
	public void MeetingFailsTooFastOrInTheWay ()
	{
		Start ();
		// Entering the meeting at speed 36 fails as not slowing down.
		MoveToForm.speed = 36;
		Assert.Contains ("41201", Run ("OnTriggerEnter _huiche_start_cube"));
		Assert.Equal ("会车时不减速", car.carzt);

		Start ();
		Assert.Contains ("41301", Run ("OnTriggerEnter _huiche_start_cube", "OnTriggerEnter _huiche_jiansu_cube"));
		Assert.Equal ("会车时妨碍右边车辆行驶", car.carzt);

		Start ();
		Assert.Contains ("huichejieshu", Run ("OnTriggerEnter _huiche_start_cube", "OnTriggerEnter _huiche_end_cube"));
	}

	[Fact]
	public void SlowDownLinesFailAboveTheirLimit ()
	{
		// Each line passes at its limit and fails one above it. For example, _tgszlk passes at 34
		// and fails at 35.
		foreach (var (item, end, limit) in new[] { ("_tgxx", "xuexiaojieshu", 35), ("_tgrxhd", "tgrxhdjieshu", 35), ("_tggjzt", "tggjztjieshu", 35), ("_tgszlk", "tgszlkjieshu", 34) }) {
			string[] lines = { "OnTriggerEnter " + item + "_start_cube", "OnTriggerEnter " + item + "_jiansu_cube", "OnTriggerEnter " + item + "_end_cube" };
			Start ();
			MoveToForm.speed = limit + 1;
			Assert.Contains ("41201", Run (lines));
			Assert.Equal (0, MoveToForm.score);

			Start ();
			MoveToForm.speed = limit;
			Assert.Contains (end, Run (lines));
			Assert.Equal (100, MoveToForm.score);
		}
	}

	[Fact]
	public void GearChangeAndTurnsNeedTheirSignal ()
	{
		Start ();
		Assert.Equal (new[] { "jjdwstart", "jjdwend" }, Sounds ("OnTriggerEnter _bmjjd_start_cube", "OnTriggerEnter _bmjjd_end_cube"));

		// Each turn item passes with the signal paired with it in the tuple, and with no signal at
		// all it fails with score 0.
		foreach (var (item, signal, pass) in new[] { ("_zuozhuan", "_click_Turn_right_click", "eyzw"), ("_youzhuan", "_click_Turn_left_click", "ezzw") }) {
			string[] lines = { "OnTriggerEnter " + item + "_start_cube", "OnTriggerEnter " + item + "_end_cube" };
			Start ();
			Run (signal);
			Assert.Contains (pass, Run (lines));
			Assert.Equal (100, MoveToForm.score);

			Start ();
			Assert.Contains ("buhege", Run (lines));
			Assert.Equal (0, MoveToForm.score);
		}
	}

	[Fact]
	public void UTurnFailsOnAnErrorLine ()
	{
		Start ();
		Assert.Equal (new[] { "diaotou", "41502" }, Sounds ("OnTriggerEnter _dt_start_cube", "OnTriggerEnter _dt_error_cube", "OnTriggerEnter _dt_end_cube"));
		Assert.Equal (0, MoveToForm.score);

		Start ();
		Assert.Equal (new[] { "diaotou", "diaotoujieshu" }, Sounds ("OnTriggerEnter _dt_start_cube", "OnTriggerEnter _dt_end_cube"));
	}

	[Fact]
	public void PullingOverEndsTheExamWithItsScore ()
	{
		// After the stop message, 300 further stays at speed 0 end the exam. With score 80 they
		// print bukao instead of ksjs.
		string[] stays = Enumerable.Repeat ("OnTriggerStay _kbtc_start_cube", 300).ToArray ();
		Start ();
		MoveToForm.speed = 3;
		Assert.Equal (new[] { "kbtc" }, Sounds ("OnTriggerEnter _kbtc_start_cube"));
		MoveToForm.speed = 0;
		Assert.Equal (new[] { "kbtcjieshu" }, Run ("OnTriggerStay _kbtc_start_cube"));
		Assert.Equal (new[] { "ksjs" }, Run (stays));

		Start ();
		MoveToForm.score = 80;
		Run ("OnTriggerEnter _kbtc_start_cube");
		Assert.Equal (new[] { "bukao" }, Run (stays));
	}

	[Fact]
	public void EachExamItemIsJudgedOnce ()
	{
		Start ();
		foreach (string item in new[] { "_zx", "_bgcd", "_chaoche", "_huiche", "_tgxx", "_tgrxhd", "_tggjzt", "_tgszlk", "_bmjjd", "_dt", "_zuozhuan", "_youzhuan" }) {
			string[] lines = { "OnTriggerEnter " + item + "_start_cube", "OnTriggerEnter " + item + "_end_cube" };
			// Replaying an item's start and end lines after it has been judged produces no sound
			// at all.
			Assert.NotEmpty (Sounds (lines));
			Assert.Empty (Sounds (lines));
		}
	}

	[Fact]
	public void UnregisteredCarStopsOnceTheStraightLineBegins ()
	{
		Start ();
		// Driving works until the straight-line item starts. After that the unregistered car's
		// throttle is refused and the button shows the notice.
		Run ("dianhuo_click", "gear 1", "jiasu", "frame");
		Assert.Equal (3f, MoveToForm.speed);
		Run ("OnTriggerEnter _zx_start_cube", "jiasu", "frame");
		Assert.Equal (0f, MoveToForm.speed);
		Assert.Equal ("亲，您的系统未注册，无法加油哦", Label);
	}

	[Fact]
	public void HudShowsSpeedItemStateAndTip ()
	{
		Start ();
		List<string> hud = Run ("dianhuo_click", "gear 1", "jiasu", "moniyejian_click", "gui");
		Assert.Contains ("迈速:3", hud);
		Assert.Contains ("科目:起步", hud);
		Assert.Contains ("状态:夜间在没有路灯，照明不良条件下行驶", hud);
		Assert.Contains ("注意事项:车辆起步前打喇叭，左转向灯，看后视镜，挂前进挡，加油门起步", hud);
	}

	[Fact]
	public void ReturnButtonsLoadTheMenu ()
	{
		Start ();
		Assert.Equal (new[] { "MainMune", "Mainmune", "Mainmune" }, Run ("_click_return", "gotoMain loadmunu", "capscreen loadmunu"));
	}

	[Fact]
	public void SoundsPlayOnTheCarCameraUnlessDebugging ()
	{
		Start ();
		AudioSource played = GameObject.Find ("Camera_car").GetComponent (typeof(AudioSource)) as AudioSource;
		Assert.Equal ("startkaoshi", played.clip.name);

		// With _debug set, the car camera gets no AudioSource, though sounds are still printed.
		MoveToForm._debug = true;
		Player.Setup (new string[0]);
		Assert.Equal (new[] { "laba" }, Run ("_click_Laba_click"));
		Assert.Null (GameObject.Find ("Camera_car").GetComponent (typeof(AudioSource)));
	}

	[Fact]
	public void ScreenshotWritesAPngOfTheScreensSize ()
	{
		Start ();
		// The path is absolute, so the test needs write access to /mnt/DCIM.
		File.Delete ("/mnt/DCIM/dtfile.png");
		Run ("capscreen onclick");
		byte[] png = File.ReadAllBytes ("/mnt/DCIM/dtfile.png");
		// Bytes 1 to 3 of a PNG signature spell "PNG". The IHDR width starts at byte 16 and the
		// height at byte 20, and only their low two bytes are read, giving 922 by 360.
		Assert.Equal ("PNG", System.Text.Encoding.ASCII.GetString (png, 1, 3));
		// IHDR：宽和高是大端的 32 位整数
		Assert.Equal (922, png[18] << 8 | png[19]);
		Assert.Equal (360, png[22] << 8 | png[23]);
		Assert.Contains ("您的图片存放路径:/mnt/DCIM/dtfile.png", Run ("gui"));
	}

	[Fact]
	public void SwipesTurnTheCar ()
	{
		Start ();
		common_mouse mouse = GameObject.Find ("common_mouse").GetComponent (typeof(common_mouse)) as common_mouse;
		// A swipe from x 100 to x 10 takes two frames and turns the car by 1.5. The reverse swipe
		// turns it back to 0 and clears isLeft.
		Run ("touch 100 0 10 0", "frame 2");
		Assert.Equal (90 / 60f, Of ("carMain").eulerAngles.y, 4);
		Assert.True (mouse.isLeft);
		Run ("touch 10 0 100 0", "frame 2");
		Assert.Equal (0f, Of ("carMain").eulerAngles.y, 4);
		Assert.False (mouse.isLeft);
	}

	[Fact]
	public void BasesicStraightLineFailsHalfAMetreOff ()
	{
		Start ();
		basesic line = GameObject.Find ("carMain").GetComponent (typeof(basesic)) as basesic;
		Assert.Contains ("直线行驶开始考试", Run ("OnTriggerEnter st_zx"));
		// basesic's straight line tolerates 0.2 m but fails at 0.6 m. Exiting ed_zx records zxxs,
		// and a stay on another line does not score.
		Of ("carMain").position = new Vector3 (0.2f, 0, 10);
		Run ("OnTriggerStay st_zx");
		Assert.Equal (100, basesic.score);
		Of ("carMain").position = new Vector3 (0.6f, 0, 10);
		Run ("OnTriggerStay st_zx");
		Assert.Equal (0, basesic.score);
		Run ("OnTriggerExit ed_zx");
		Assert.Contains ("zxxs", line.listKmOver.Cast<string> ());
		basesic.score = 100;
		Run ("OnTriggerStay _tgxx_start_cube");
		Assert.Equal (100, basesic.score);
	}
}
