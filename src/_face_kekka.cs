/*
 * Toggles three paired display objects to show an outcome: enabling resets both sets to their
 * first object, and _player_win or _lisa_win then swaps each set over to its second or third
 * object.
 */
using UnityEngine;

public class _face_kekka : MonoBehaviour
{
    public GameObject _player1, _player2, _player3;
    public GameObject _lisa1, _lisa2, _lisa3;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnEnable(){
        _player1.SetActive(true);
        _player2.SetActive(false);
        _player3.SetActive(false);
        _lisa1.SetActive(true);
        _lisa2.SetActive(false);
        _lisa3.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Shows _player2 together with _lisa3; _lisa_win below is the mirror case, showing _player3
    /// with _lisa2.
    /// </summary>
    public void _player_win(){
        _player1.SetActive(false);
        _player2.SetActive(true);
        _player3.SetActive(false);
        
        _lisa1.SetActive(false);
        _lisa2.SetActive(false);
        _lisa3.SetActive(true);
    }

    public void _lisa_win(){
        _player1.SetActive(false);
        _player2.SetActive(false);
        _player3.SetActive(true);

        _lisa1.SetActive(false);
        _lisa2.SetActive(true);
        _lisa3.SetActive(false);
    }
}
