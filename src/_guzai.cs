/*
 * Drives one placed topping piece from spawn to bake. Awake finds the UI_pizza-tagged object and
 * uses its _phase to pick which of two pizzas the piece joins. It parents the piece under that
 * pizza's tagged anchor, counts it, randomizes its rotation and one of three raw looks, and takes
 * one unit of premium stock when premium use is on for its _type. When the UI state first reaches
 * 14 or more (but not 100), pieces above height 1.5 turn baked and add to that pizza's totals,
 * while lower ones are destroyed. Same-layer trigger contacts count overlaps.
 */
using UnityEngine;

public class _guzai : MonoBehaviour
{
    [SerializeField] public Transform _tr_parent;
    [SerializeField] public GameObject _obj_parent;

    /// <summary>
    /// Either 1 or 2: the pizza this piece belongs to, fixed from the UI phase at spawn.
    /// </summary>
    private int _phase;
    /// <summary>
    /// Dough type of that pizza at spawn; type 3 removes the piece right after baking counts it.
    /// </summary>
    private int _dough;

    private GameObject _UI;
    private _UI_pizza _UI_script;

    private GameObject _obj_guzai;
    private Transform _tr_guzai;

    [SerializeField] public GameObject _obj_raw1;
    [SerializeField] public GameObject _obj_raw2;
    [SerializeField] public GameObject _obj_raw3;
    [SerializeField] public GameObject _obj_baked1;
    [SerializeField] public GameObject _obj_baked2;
    [SerializeField] public GameObject _obj_baked3;
    /// <summary>
    /// Chosen as 1, 2 or 3 once in Awake; it picks the raw look, and later the baked look with the
    /// same number.
    /// </summary>
    private int _random;

    [SerializeField] public Rigidbody _rb;

    /// <summary>
    /// Makes baking happen once; it is set to 14 on the first frame the UI state qualifies.
    /// </summary>
    private int _ninshiki = 0;

    /// <summary>
    /// Topping kind code; 1–5, 11–16, 21–24 and 31–38 each have premium stock and counters in the
    /// UI, and 15 also gets a tilt.
    /// </summary>
    public int _type = 1;
    public Vector3 _ichi;
    private float _kaiten;
    private float _kaiten2;
    private float _takasa;
    /// <summary>
    /// Amount added to the UI tally when baked: 10 for a premium piece, otherwise 1.
    /// </summary>
    private int _kosuu = 1;
    /// <summary>
    /// Stays 0 until the first same-layer trigger contact, so each piece adds to the overlap
    /// counter at most once.
    /// </summary>
    private int _state = 0;

    /// <summary>
    /// Set to 1 when this piece consumed premium stock in Awake; it makes the piece count as 10
    /// when baked.
    /// </summary>
    public int _koukyuu;

    void Awake()
    {
        // Hides all six looks so that exactly one raw look is left active by the roll below.
        _obj_raw1.SetActive(false);
        _obj_raw2.SetActive(false);
        _obj_raw3.SetActive(false);
        _obj_baked1.SetActive(false);
        _obj_baked2.SetActive(false);
        _obj_baked3.SetActive(false);
        // A GameObject tagged UI_pizza must be in the scene; it supplies the phase, dough types,
        // stock flags and every counter this piece touches.
        _UI = GameObject.FindGameObjectWithTag("UI_pizza");
        _UI_script = _UI.GetComponent<_UI_pizza>();
        _rb.isKinematic = false;

        // Phase 1 anchors the piece to the tr_guzai object and counts it for pizza 1; any other
        // phase value sends it to tr_guzai2 and pizza 2.
        if (_UI_script._phase == 1)
        {
            _phase = 1;
            _obj_guzai = GameObject.FindGameObjectWithTag("tr_guzai");
            _dough = _UI_script._type_dough1;

            // Counts every spawned piece for pizza 1, whether or not it survives baking.
            _UI_script._haichi_kosuu1++;
        }

        else
        {
            _phase = 2;
            _obj_guzai = GameObject.FindGameObjectWithTag("tr_guzai2");
            _dough = _UI_script._type_dough2;
            _UI_script._haichi_kosuu2++;
        }

        _tr_guzai = _obj_guzai.transform;

        // Reparenting the holder makes the later local position and rotation relative to that
        // pizza's anchor.
        _tr_parent.parent = _tr_guzai;

        // Every type gets a random yaw between 0 and 360; type 15 also gets a tilt between -20 and
        // 20, which is applied to both X and Z.
        if(_type != 15)
        _kaiten = Random.Range(0f, 360f);

        if(_type == 15)
        {
            _kaiten = Random.Range(0f, 360f);
            _kaiten2 = Random.Range(-20f, 20f);
        }

        if (_type != 15)
        {
            _tr_parent.localEulerAngles = new Vector3(0f, _kaiten, 0f);
        }

        if(_type == 15)
        {
            _tr_parent.localEulerAngles = new Vector3(_kaiten2, _kaiten, _kaiten2);
        }

        // Integer Random.Range excludes its upper bound, so this yields 1, 2 or 3, and each value
        // selects one raw look.
        _random = Random.Range(1, 4);

        if (_random >= 3)
        {
            _obj_raw1.SetActive(true);
        }

        else if (_random == 2)
        {
            _obj_raw2.SetActive(true);
        }

        else
        {
            _obj_raw3.SetActive(true);
        }

        // Each premium branch takes one unit from the matching stock for every spawned piece, and
        // clears the use flag once stock reaches exactly 0, so later pieces of that type count as
        // normal. E.g. with stock 2, the first piece leaves 1, and the second leaves 0 and clears
        // the flag.
        if(_type == 1 && _UI_script._use_koukyuu_cheese1 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_cheese1--;

            if(_UI_script._master_script._mochimono_cheese1 == 0)
            {
                _UI_script._use_koukyuu_cheese1 = 0;
            }
        }

        if (_type == 2 && _UI_script._use_koukyuu_cheese2 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_cheese2--;

            if (_UI_script._master_script._mochimono_cheese2 == 0)
            {
                _UI_script._use_koukyuu_cheese2 = 0;
            }
        }

        if (_type == 3 && _UI_script._use_koukyuu_cheese3 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_cheese3--;

            if (_UI_script._master_script._mochimono_cheese3 == 0)
            {
                _UI_script._use_koukyuu_cheese3 = 0;
            }
        }

        if (_type == 4 && _UI_script._use_koukyuu_cheese4 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_cheese4--;

            if (_UI_script._master_script._mochimono_cheese4 == 0)
            {
                _UI_script._use_koukyuu_cheese4 = 0;
            }
        }

        if (_type == 5 && _UI_script._use_koukyuu_cheese5 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_cheese5--;

            if (_UI_script._master_script._mochimono_cheese5 == 0)
            {
                _UI_script._use_koukyuu_cheese5 = 0;
            }
        }

        // Meat codes 11–16 follow the same take-one-and-clear rule, each against its own stock and
        // flag.
        if (_type == 11 && _UI_script._use_koukyuu_meat1 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_meat1--;

            if (_UI_script._master_script._mochimono_meat1 == 0)
            {
                _UI_script._use_koukyuu_meat1 = 0;
            }
        }

        if (_type == 12 && _UI_script._use_koukyuu_meat2 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_meat2--;

            if (_UI_script._master_script._mochimono_meat2 == 0)
            {
                _UI_script._use_koukyuu_meat2 = 0;
            }
        }

        if (_type == 13 && _UI_script._use_koukyuu_meat3 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_meat3--;

            if (_UI_script._master_script._mochimono_meat3 == 0)
            {
                _UI_script._use_koukyuu_meat3 = 0;
            }
        }

        if (_type == 14 && _UI_script._use_koukyuu_meat4 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_meat4--;

            if (_UI_script._master_script._mochimono_meat4 == 0)
            {
                _UI_script._use_koukyuu_meat4 = 0;
            }
        }

        // Type 15 uses its premium flag exactly like the other meats; its tilt plays no part here.
        if (_type == 15 && _UI_script._use_koukyuu_meat5 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_meat5--;

            if (_UI_script._master_script._mochimono_meat5 == 0)
            {
                _UI_script._use_koukyuu_meat5 = 0;
            }
        }

        if (_type == 16 && _UI_script._use_koukyuu_meat6 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_meat6--;

            if (_UI_script._master_script._mochimono_meat6 == 0)
            {
                _UI_script._use_koukyuu_meat6 = 0;
            }
        }

        // Seafood codes 21–24 apply the same rule to their own stock and flags.
        if (_type == 21 && _UI_script._use_koukyuu_seafood1 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_seafood1--;

            if (_UI_script._master_script._mochimono_seafood1 == 0)
            {
                _UI_script._use_koukyuu_seafood1 = 0;
            }
        }

        if (_type == 22 && _UI_script._use_koukyuu_seafood2 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_seafood2--;

            if (_UI_script._master_script._mochimono_seafood2 == 0)
            {
                _UI_script._use_koukyuu_seafood2 = 0;
            }
        }

        if (_type == 23 && _UI_script._use_koukyuu_seafood3 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_seafood3--;

            if (_UI_script._master_script._mochimono_seafood3 == 0)
            {
                _UI_script._use_koukyuu_seafood3 = 0;
            }
        }

        if (_type == 24 && _UI_script._use_koukyuu_seafood4 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_seafood4--;

            if (_UI_script._master_script._mochimono_seafood4 == 0)
            {
                _UI_script._use_koukyuu_seafood4 = 0;
            }
        }

        // Vegetable codes 31–38 apply the same rule; a code not listed here never consumes stock
        // and never becomes premium.
        if (_type == 31 && _UI_script._use_koukyuu_vegetable1 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_vegetable1--;

            if (_UI_script._master_script._mochimono_vegetable1 == 0)
            {
                _UI_script._use_koukyuu_vegetable1 = 0;
            }
        }

        if (_type == 32 && _UI_script._use_koukyuu_vegetable2 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_vegetable2--;

            if (_UI_script._master_script._mochimono_vegetable2 == 0)
            {
                _UI_script._use_koukyuu_vegetable2 = 0;
            }
        }

        if (_type == 33 && _UI_script._use_koukyuu_vegetable3 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_vegetable3--;

            if (_UI_script._master_script._mochimono_vegetable3 == 0)
            {
                _UI_script._use_koukyuu_vegetable3 = 0;
            }
        }

        if (_type == 34 && _UI_script._use_koukyuu_vegetable4 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_vegetable4--;

            if (_UI_script._master_script._mochimono_vegetable4 == 0)
            {
                _UI_script._use_koukyuu_vegetable4 = 0;
            }
        }

        if (_type == 35 && _UI_script._use_koukyuu_vegetable5 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_vegetable5--;

            if (_UI_script._master_script._mochimono_vegetable5 == 0)
            {
                _UI_script._use_koukyuu_vegetable5 = 0;
            }
        }

        if (_type == 36 && _UI_script._use_koukyuu_vegetable6 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_vegetable6--;

            if (_UI_script._master_script._mochimono_vegetable6 == 0)
            {
                _UI_script._use_koukyuu_vegetable6 = 0;
            }
        }

        if (_type == 37 && _UI_script._use_koukyuu_vegetable7 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_vegetable7--;

            if (_UI_script._master_script._mochimono_vegetable7 == 0)
            {
                _UI_script._use_koukyuu_vegetable7 = 0;
            }
        }

        if (_type == 38 && _UI_script._use_koukyuu_vegetable8 == 1)
        {
            _koukyuu = 1;
            _UI_script._master_script._mochimono_vegetable8--;

            if (_UI_script._master_script._mochimono_vegetable8 == 0)
            {
                _UI_script._use_koukyuu_vegetable8 = 0;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Runs once per piece: a UI state of 14 or more starts baking, but state 100 never does.
        if (_ninshiki < 14 && _UI_script._state >= 14 && _UI_script._state != 100)
        {
            _ninshiki = 14;

            // Captures the landed local position so that its X and Z can be kept when the height
            // is reset.
            _ichi = _tr_parent.localPosition;

            // World height decides the outcome: pieces above 1.5 are baked and counted, and pieces
            // at or below 1.5 are destroyed uncounted.
            if(this.gameObject.transform.position.y > 1.5f)
            {
                // Turning on kinematic mode stops physics from moving the piece while its look and
                // pose are replaced.
                _rb.isKinematic = true;
                _obj_raw1.SetActive(false);
                _obj_raw2.SetActive(false);
                _obj_raw3.SetActive(false);

                // Reuses the roll from Awake, so raw look N becomes baked look N.
                if (_random >= 3)
                {
                    _obj_baked1.SetActive(true);
                }

                else if (_random == 2)
                {
                    _obj_baked2.SetActive(true);
                }

                else
                {
                    _obj_baked3.SetActive(true);
                }

                // A random local height between -0.001 and 0.003 replaces the landed height, while
                // X and Z are kept.
                _takasa = Random.Range(-0.001f, 0.003f);
                _tr_parent.localPosition = new Vector3(_ichi.x, _takasa, _ichi.z);

                _kaiten = Random.Range(0f, 360f);

                // Only types below 20, plus 24, 36 and 37, are laid flat with a fresh yaw; type 15
                // therefore loses its spawn tilt here, and other types keep their spawn rotation.
                if (_type < 20 || _type == 24 || _type == 36 || _type == 37)
                {
                    _tr_parent.localEulerAngles = new Vector3(0f, _kaiten, 0f);
                }

                // A premium piece adds 10 to its tally and a normal piece adds 1.
                if (_koukyuu == 1)
                {
                    _kosuu = 10;
                }

                else
                {
                    _kosuu = 1;
                }


                // Adds _kosuu to the pizza-1 counter for this type; a type with no matching branch
                // adds nothing.
                if (_phase == 1)
                {
                    //フェイズ1

                    //チーズ

                    if (_type == 1)
                    {
                        _UI_script._guzai1_cheese1 += _kosuu;
                    }

                    if (_type == 2)
                    {
                        _UI_script._guzai1_cheese2 += _kosuu;
                    }
                    if (_type == 3)
                    {
                        _UI_script._guzai1_cheese3 += _kosuu;
                    }
                    if (_type == 4)
                    {
                        _UI_script._guzai1_cheese4 += _kosuu;
                    }
                    if (_type == 5)
                    {
                        _UI_script._guzai1_cheese5 += _kosuu;
                    }

                    //肉

                    if (_type == 11)
                    {
                        _UI_script._guzai1_meat1 += _kosuu;
                    }

                    if (_type == 12)
                    {
                        _UI_script._guzai1_meat2 += _kosuu;
                    }
                    if (_type == 13)
                    {
                        _UI_script._guzai1_meat3 += _kosuu;
                    }
                    if (_type == 14)
                    {
                        _UI_script._guzai1_meat4 += _kosuu;
                    }
                    if (_type == 15)
                    {
                        _UI_script._guzai1_meat5 += _kosuu;
                    }
                    if (_type == 16)
                    {
                        _UI_script._guzai1_meat6 += _kosuu;
                    }

                    //シーフード

                    if (_type == 21)
                    {
                        _UI_script._guzai1_seafood1 += _kosuu;
                    }

                    if (_type == 22)
                    {
                        _UI_script._guzai1_seafood2 += _kosuu;
                    }
                    if (_type == 23)
                    {
                        _UI_script._guzai1_seafood3 += _kosuu;
                    }
                    if (_type == 24)
                    {
                        _UI_script._guzai1_seafood4 += _kosuu;
                    }

                    //野菜

                    if (_type == 31)
                    {
                        _UI_script._guzai1_vegetable1 += _kosuu;
                    }

                    if (_type == 32)
                    {
                        _UI_script._guzai1_vegetable2 += _kosuu;
                    }
                    if (_type == 33)
                    {
                        _UI_script._guzai1_vegetable3 += _kosuu;
                    }
                    if (_type == 34)
                    {
                        _UI_script._guzai1_vegetable4 += _kosuu;
                    }
                    if (_type == 35)
                    {
                        _UI_script._guzai1_vegetable5 += _kosuu;
                    }
                    if (_type == 36)
                    {
                        _UI_script._guzai1_vegetable6 += _kosuu;
                    }
                    if (_type == 37)
                    {
                        _UI_script._guzai1_vegetable7 += _kosuu;
                    }
                    if (_type == 38)
                    {
                        _UI_script._guzai1_vegetable8 += _kosuu;
                    }


                }


                // Uses the same type-to-counter mapping as above, but adds to the pizza-2
                // counters.
                if (_phase == 2)
                {

                    //フェイズ2

                    //チーズ

                    if (_type == 1)
                    {
                        _UI_script._guzai2_cheese1 += _kosuu;
                    }

                    if (_type == 2)
                    {
                        _UI_script._guzai2_cheese2 += _kosuu;
                    }
                    if (_type == 3)
                    {
                        _UI_script._guzai2_cheese3 += _kosuu;
                    }
                    if (_type == 4)
                    {
                        _UI_script._guzai2_cheese4 += _kosuu;
                    }
                    if (_type == 5)
                    {
                        _UI_script._guzai2_cheese5 += _kosuu;
                    }

                    //肉

                    if (_type == 11)
                    {
                        _UI_script._guzai2_meat1 += _kosuu;
                    }

                    if (_type == 12)
                    {
                        _UI_script._guzai2_meat2 += _kosuu;
                    }
                    if (_type == 13)
                    {
                        _UI_script._guzai2_meat3 += _kosuu;
                    }
                    if (_type == 14)
                    {
                        _UI_script._guzai2_meat4 += _kosuu;
                    }
                    if (_type == 15)
                    {
                        _UI_script._guzai2_meat5 += _kosuu;
                    }
                    if (_type == 16)
                    {
                        _UI_script._guzai2_meat6 += _kosuu;
                    }

                    //シーフード

                    if (_type == 21)
                    {
                        _UI_script._guzai2_seafood1 += _kosuu;
                    }

                    if (_type == 22)
                    {
                        _UI_script._guzai2_seafood2 += _kosuu;
                    }
                    if (_type == 23)
                    {
                        _UI_script._guzai2_seafood3 += _kosuu;
                    }
                    if (_type == 24)
                    {
                        _UI_script._guzai2_seafood4 += _kosuu;
                    }

                    //野菜

                    if (_type == 31)
                    {
                        _UI_script._guzai2_vegetable1 += _kosuu;
                    }

                    if (_type == 32)
                    {
                        _UI_script._guzai2_vegetable2 += _kosuu;
                    }
                    if (_type == 33)
                    {
                        _UI_script._guzai2_vegetable3 += _kosuu;
                    }
                    if (_type == 34)
                    {
                        _UI_script._guzai2_vegetable4 += _kosuu;
                    }
                    if (_type == 35)
                    {
                        _UI_script._guzai2_vegetable5 += _kosuu;
                    }
                    if (_type == 36)
                    {
                        _UI_script._guzai2_vegetable6 += _kosuu;
                    }
                    if (_type == 37)
                    {
                        _UI_script._guzai2_vegetable7 += _kosuu;
                    }
                    if (_type == 38)
                    {
                        _UI_script._guzai2_vegetable8 += _kosuu;
                    }
                }

                // On dough type 3 the piece is destroyed right after it is counted, so its tally
                // remains but nothing is shown.
                if (_dough == 3)
                {
                    Destroy(_obj_parent);
                }
            }

            else
            {
                // Pieces at or below 1.5 are removed without being counted, yet the spawn count
                // added in Awake still includes them.
                Destroy(_obj_parent);
            }



        }

        // These checks run every frame: a UI state of 1 or less clears pizza-1 pieces, and 7 or
        // less clears pizza-2 pieces. A piece spawned while the state is that low is therefore
        // removed on its first Update.
        if (_UI_script._state <= 1 && _phase == 1)
        {
            Destroy(_obj_parent);
        }
        if (_UI_script._state <= 7 && _phase == 2)
        {
            Destroy(_obj_parent);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        // Only colliders on the same layer as this piece count as an overlap.
        if(other.gameObject.layer == this.gameObject.layer)
        {
            if(_state == 0)
            {
                // The latch makes repeated contacts add to the pizza's overlap counter only once
                // per piece.
                _state = 1;

                if(_phase == 1)
                {
                    _UI_script._haichi_kaburi1++;
                }

                else
                {
                    _UI_script._haichi_kaburi2++;
                }
            }
        }
    }

}
