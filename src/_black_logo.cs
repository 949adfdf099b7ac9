/*
 * Plays a 150-frame black overlay sequence and then loads the "title" scene; Awake also caps the
 * frame rate at 60 and hides the cursor. The overlay fades from black to clear over frames 1–30,
 * stays clear until 90, fades back to black by 120, and holds black until the scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.IO;//ファイルの読み書きに使う

public class _black_logo : MonoBehaviour
{
    public Image _img;
    int _time = 0;
    int _state = 0;
    void Start()
    {
    }

    void Awake()
    {
        Application.targetFrameRate = 60;
        Cursor.visible = false;
        _img.color = new Color(0, 0, 0, 0);
    }
    void Update()
    {
        if (_time < 150) _time++;
        if (_time == 30) _state = 1;
        if (_time == 90) _state = 2;
        if (_time == 120) _state = 3;
        // Setting _time past 150 stops the counter, so LoadScene runs only once.
        if (_time == 150) { SceneManager.LoadScene("title"); _time = 151; }

        if (_state == 0) _img.color = new Color(0, 0, 0, 1 - (_time / 30f));
        if (_state == 1) _img.color = new Color(0, 0, 0, 0);
        if (_state == 2) _img.color = new Color(0, 0, 0, (_time - 90f) / 30);
        if (_state == 3) _img.color = new Color(0, 0, 0, 1);
    }
}
