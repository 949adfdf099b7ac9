/*
 * Fades a black overlay in over about a hundred frames once _state is set to -2, then loads the
 * action scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class _black_title : MonoBehaviour
{
	public int _state;
	private int _ninshiki;
	private int _time;
	
	public Image _img_black;
	public GameObject _obj_black;
	
	// Start is called before the first frame update
	void Start()
    {
        _img_black.color = new Color(0,0,0,0);
        _state = 0;
	}
	
	// Update is called once per frame
	void Update()
    {
		// New states are taken up only while no fade is running, and _ninshiki makes each change
		// start the fade once.
		if(_ninshiki != _state && _time == 0){
			_ninshiki = _state;
			if(_state == -2){
				_time = 100;
				_img_black.color = new Color(0,0,0,0);
				_obj_black.SetActive(true);
			}
		}
		if(_time > 1){
			_time --;
			if(_state == -2){
				_img_black.color = new Color(0,0,0,1-(float)(_time)/100);
			}
		}
		// Runs in the same frame _time drops from 2 to 1.
		if(_time == 1){
			_time = 0;
			if(_state == -2){
				_img_black.color = new Color(0,0,0,1);
				SceneManager.LoadScene("action");
			}
		}
    }
}
