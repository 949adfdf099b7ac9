/*
 * Copies the player name from _master into the text label each time the object is enabled.
 */
using UnityEngine;

using TMPro;

public class _name : MonoBehaviour
{
    public _master _master_script;

    public TextMeshProUGUI _text;
    void Start()
    {
        
    }

    void OnEnable()
    {
        _text.text = _master_script._name_player;
    }

    void Update()
    {
        
    }
}
