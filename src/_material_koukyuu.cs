using UnityEngine;

/// <summary>
/// Swaps an ingredient's material between normal and premium as its _koukyuu value changes.
/// </summary>
public class _material_koukyuu : MonoBehaviour
{
    public _guzai _guzai_script;
    int _ninshiki;
    public Material _mt1;
    public Material _mt2;
    public Renderer _rd;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Materials are only assigned on change; _ninshiki starts at 0, so an object starting at 0
        // keeps its initial material.
        if(_ninshiki != _guzai_script._koukyuu)
        {
            _ninshiki = _guzai_script._koukyuu;
            if(_ninshiki == 0)
            {
                _rd.material = _mt1;
            }
            else
            {
                _rd.material = _mt2;    
            }            
        }
    }
}
