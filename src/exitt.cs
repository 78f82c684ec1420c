using UnityEngine;

[System.Serializable]
public class exitt : MonoBehaviour {
    /// <summary>
    /// Height uses integer division, so it truncates: 1000 pixels tall gives 83.
    /// </summary>
    public void Start() => guiTexture.pixelInset = new Rect(-Screen.width / 9.23f, -Screen.height / 3.272f, Screen.width / 4.615f, Screen.height / 12);
    public void OnMouseDown() => guiTexture.color = new Color32(79, 79, 79, 128);
    public void OnMouseUp() => Application.Quit();
}
