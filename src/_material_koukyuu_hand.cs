/*
 * Swaps a renderer between two materials to show whether the ingredient currently being handled is
 * the premium version. Each frame it maps _UI_script._sousa to that ingredient's _use_koukyuu flag
 * and reduces it to 0 or 1 in _koukyuu. It assigns _mt1 for 0 or _mt2 for 1, but only when the
 * value differs from the last one applied.
 */
using UnityEngine;

public class _material_koukyuu_hand : MonoBehaviour
{
    public _UI_pizza _UI_script;
    /// <summary>
    /// _koukyuu keeps its previous value when _sousa matches none of the listed numbers, so the
    /// last material shown stays in place.
    /// </summary>
    int _koukyuu;
    /// <summary>
    /// _ninshiki is the value last applied to the renderer. It starts at 0, so until a premium
    /// ingredient is selected, the renderer keeps the material it was given in the scene.
    /// </summary>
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
        // Cheese operations 18 to 22 read cheese flags 1 to 5 in order.
        if(_UI_script._sousa == 18)
        {
            // The flags are compared with 1 rather than tested for nonzero, so a value such as 2
            // shows the normal material.
            if(_UI_script._use_koukyuu_cheese1 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }
        if(_UI_script._sousa == 19)
        {
            if(_UI_script._use_koukyuu_cheese2 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }
        if(_UI_script._sousa == 20)
        {
            if(_UI_script._use_koukyuu_cheese3 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }
        if(_UI_script._sousa == 21)
        {
            if(_UI_script._use_koukyuu_cheese4 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }
        if(_UI_script._sousa == 22)
        {
            if(_UI_script._use_koukyuu_cheese5 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }

        // Meat operations 28 to 32 read meat flags 1 to 5 in order.
        if(_UI_script._sousa == 28)
        {
            if(_UI_script._use_koukyuu_meat1 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }
        if(_UI_script._sousa == 29)
        {
            if(_UI_script._use_koukyuu_meat2 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }
        if(_UI_script._sousa == 30)
        {
            if(_UI_script._use_koukyuu_meat3 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }
        if(_UI_script._sousa == 31)
        {
            if(_UI_script._use_koukyuu_meat4 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }
        if(_UI_script._sousa == 32)
        {
            if(_UI_script._use_koukyuu_meat5 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }

        // Seafood operations 38 to 41 read seafood flags 1 to 4 in order.
        if(_UI_script._sousa == 38)
        {
            if(_UI_script._use_koukyuu_seafood1 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }
        if(_UI_script._sousa == 39)
        {
            if(_UI_script._use_koukyuu_seafood2 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }
        if(_UI_script._sousa == 40)
        {
            if(_UI_script._use_koukyuu_seafood3 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }
        if(_UI_script._sousa == 41)
        {
            if(_UI_script._use_koukyuu_seafood4 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }

        // Vegetable operations 48 to 55 read vegetable flags 1 to 8 in order.
        if(_UI_script._sousa == 48)
        {
            if(_UI_script._use_koukyuu_vegetable1 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }
        if(_UI_script._sousa == 49)
        {
            if(_UI_script._use_koukyuu_vegetable2 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }
        if(_UI_script._sousa == 50)
        {
            if(_UI_script._use_koukyuu_vegetable3 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }
        if(_UI_script._sousa == 51)
        {
            if(_UI_script._use_koukyuu_vegetable4 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }
        if(_UI_script._sousa == 52)
        {
            if(_UI_script._use_koukyuu_vegetable5 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }
        if(_UI_script._sousa == 53)
        {
            if(_UI_script._use_koukyuu_vegetable6 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }
        if(_UI_script._sousa == 54)
        {
            if(_UI_script._use_koukyuu_vegetable7 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }
        // Operation 55 is the last mapped number. Each independent if tests a distinct _sousa, so
        // at most one of them assigns _koukyuu per frame.
        if(_UI_script._sousa == 55)
        {
            if(_UI_script._use_koukyuu_vegetable8 == 1)
            {
                _koukyuu = 1;
            }
            else
            {
                _koukyuu = 0;    
            }
        }






        // Comparing with _ninshiki means the material is assigned only on a change, not every
        // frame. For example, _sousa 29 with _use_koukyuu_meat2 at 1 sets _mt2 once and leaves it
        // until the flag or the operation switches to a normal one.
        if(_ninshiki != _koukyuu)
        {
            _ninshiki = _koukyuu;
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
