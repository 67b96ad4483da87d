using UnityEngine;
using System.Collections;
using System.IO;

public class capscreen : MonoBehaviour {
    public string filename =string.Empty;

	// Use this for initialization
	void Start () {
	
	}

    void OnGUI()
    {
        GUIStyle gs = new GUIStyle();
        gs.fontSize = 14;
        gs.alignment = TextAnchor.LowerLeft;
        gs.normal.textColor = Color.red;
        // filename starts empty, so the label stays hidden until the first capture sets a path.
        if (filename.Length > 2)
        {
            GUI.Label(new Rect(30, 1, 300, 40), "您的图片存放路径:" + filename, gs);
        }
    }
    public void loadmunu(){
        Application.LoadLevel("Mainmune");
    }
    /// <summary>
    /// 截图开始
    /// </summary>
    public void onclick()
    {
        StartCoroutine("GetCapture");
    }

    IEnumerator GetCapture(){
        string destination = "/mnt/DCIM";
        if (!Directory.Exists(destination))
        {
            Directory.CreateDirectory(destination);
        }
        // filename is set before the frame wait, so the label can show the path before the file
        // has been written.
        filename = destination + "/dtfile.png";
        // ReadPixels needs rendering to be finished, so capture waits for the end of the frame to
        // read the completed screen.
        yield return new WaitForEndOfFrame();
        int width = Screen.width;
        int height = Screen.height;
        Texture2D tex = new Texture2D(width,height,TextureFormat.RGB24,false);
        tex.ReadPixels(new Rect(0,0,width,height),0,0,true);
        byte[] imagebytes = tex.EncodeToPNG();
        // The PNG bytes were already taken from the uncompressed pixels, so compressing here does
        // not change what gets written.
        tex.Compress(false);
        File.WriteAllBytes(filename,imagebytes);
        Destroy(tex);
    }
	// Update is called once per frame
	void Update () {

	}
}
