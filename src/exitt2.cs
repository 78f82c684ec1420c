using UnityEngine;

[System.Serializable]
public class exitt2 : MonoBehaviour {
    /// <summary>
    /// Integer division truncates: 1920x1080 gives x -160, width 320, height 90.
    /// </summary>
    public void Start() => guiTexture.pixelInset = new Rect(-Screen.width / 12, -Screen.height / 2.25f, Screen.width / 6, Screen.height / 12);
    public void OnMouseDown() => guiTexture.color = new Color32(79, 79, 79, 128);
    public void OnMouseUp() => Application.Quit();
}
