// 替身：NGUI 界面插件（Unity 的外部资源，没有仓库提供）。只有脚本用到的成员。
// Stand-in for the NGUI asset, which no registry serves: only the members that src/ uses.
using UnityEngine;

public class UISlider : MonoBehaviour {
	public float value;
}

public class UIToggle : MonoBehaviour {
	public bool value;
}

public class UILabel : MonoBehaviour {
	public string text;
}

public class UIButton : MonoBehaviour {
}
