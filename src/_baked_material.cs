using UnityEngine;

public class _baked_material : MonoBehaviour
{
    [SerializeField] public _UI_pizza _UI_script;
    [SerializeField] public Material _mt_raw;
    [SerializeField] public Material _mt_baked;
    [SerializeField] public Renderer _rd;



    private int _ninshiki = 0;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnEnable()
    {
        _rd.material = _mt_raw;
        _ninshiki = 0;
    }

    // Update is called once per frame
    void Update()
    {

        // Swaps to the baked material once per enable, when the UI state reaches 14 or beyond but
        // is not 100; the flag stops the material being reassigned every frame.
        if (_ninshiki < 14 && _UI_script._state >= 14 && _UI_script._state != 100)
        {
            _ninshiki = 14;
            _rd.material = _mt_baked;
        }
    }
}
