/*
 * Drives a hand that carries one chosen topping over the pizza and drops copies of it. Other code
 * sets the public _type. Update then shows the matching hand model, moves the hand with the
 * navigate input and calls _action once for each fresh submit press. _action either places a
 * premium item with no cost check, or tests the item's price against the spent amount, the budget
 * and the money before placing it and calling the matching _money_script method. Each outcome
 * plays a category sound or the failure sound. _cancel is the only way back to waiting: it reopens
 * the category menu for the current type, clears _type and hides every hand model.
 */
using UnityEngine;

public class _hand_guzai : MonoBehaviour
{
    public _master _master_script;
    public _UI_pizza _UI_script;
    public _money _money_script;
    public _bottle _bottle_script;
    public _bottle _bottle_script2;
    public _bottle _bottle_script3;
    public _koukyuu_kirikae _text_koukyuu_script;

    /// <summary>
    /// Any nonzero value written here is picked up by Update in state 0, and _cancel uses these
    /// ranges to pick which menu to reopen. Values with no case below, such as 6 to 10, switch to
    /// state 1 but show no hand model and spawn nothing.
    /// </summary>
    public int _type; // 0…なし 1〜10…チーズ 11〜20…肉 21〜30…海鮮 31〜40…野菜

    /// <summary>
    /// Only Update moves this from 0 to 1, and only _cancel moves it back. A new _type written
    /// while in state 1 therefore shows no new hand model until _cancel runs, although _action
    /// already reads the new value.
    /// </summary>
    private int _state; // 0…待機 1…操作

    public ParticleSystem _pa_koukyuu;

    public GameObject _hand_cheese_mozzarella;
    public GameObject _prefab_cheese_mozzarella;

    public GameObject _hand_cheese_cheddar;
    public GameObject _prefab_cheese_cheddar;

    public GameObject _hand_cheese_cream;
    public GameObject _prefab_cheese_cream;

    public GameObject _hand_cheese_gorgonzola;
    public GameObject _prefab_cheese_gorgonzola;

    public GameObject _hand_cheese_parmezzan;
    public GameObject _prefab_cheese_parmezzan;


    public GameObject _hand_meat_salame;
    public GameObject _prefab_meat_salame;

    public GameObject _hand_meat_peperoni;
    public GameObject _prefab_meat_peperoni;

    public GameObject _hand_meat_sausage;
    public GameObject _prefab_meat_sausage;

    public GameObject _hand_meat_beacon;
    public GameObject _prefab_meat_beacon;

    public GameObject _hand_meat_chicken;
    public GameObject _prefab_meat_chicken;

    public GameObject _hand_meat_purukogi;
    public GameObject _prefab_meat_purukogi;


    public GameObject _hand_seafood_shrimp;
    public GameObject _prefab_seafood_shrimp;

    public GameObject _hand_seafood_squid;
    public GameObject _prefab_seafood_squid;

    public GameObject _hand_seafood_scallop;
    public GameObject _prefab_seafood_scallop;

    public GameObject _hand_seafood_mentaiko;
    public GameObject _prefab_seafood_mentaiko;


    public GameObject _hand_vegetable_bellpepper;
    public GameObject _prefab_vegetable_bellpepper;

    public GameObject _hand_vegetable_tomato;
    public GameObject _prefab_vegetable_tomato;

    public GameObject _hand_vegetable_mushroom;
    public GameObject _prefab_vegetable_mushroom;

    public GameObject _hand_vegetable_potato;
    public GameObject _prefab_vegetable_potato;

    public GameObject _hand_vegetable_olive;
    public GameObject _prefab_vegetable_olive;

    public GameObject _hand_vegetable_parsley;
    public GameObject _prefab_vegetable_parsley;

    public GameObject _hand_vegetable_chili;
    public GameObject _prefab_vegetable_chili;

    public GameObject _hand_vegetable_pineapple;
    public GameObject _prefab_vegetable_pineapple;


    /// <summary>
    /// Edge flags: 0 means released, 1 means a press was first seen this frame, and 2 means that
    /// press was already handled. Each returns to 0 only once its button is let go, so holding
    /// submit places a single item.
    /// </summary>
    private int _pressed_submit;
    private int _pressed_cancel;

    private Vector3 _pos;
    /// <summary>
    /// Local position taken in Start. Update puts the hand back here each time a new topping is
    /// picked.
    /// </summary>
    private Vector3 _pos_syoki;
    private float _x;
    private float _z;

    /// <summary>
    /// Stays 0 until a frame in state 1 finds both submit and cancel released, so the press that
    /// chose the topping cannot also place it at once. OnEnable and _cancel clear it again.
    /// </summary>
    private int _release;
    /// <summary>
    /// Budget for the current phase, copied each frame from _UI_pizza. Outside phases 1 and 2 it
    /// keeps its last value, and it is 0 before any copy.
    /// </summary>
    private int _yosan;
    /// <summary>
    /// Drawn once per _action call in the range 1 to 4. It is read only when choosing one of the
    /// four pineapple sounds.
    /// </summary>
    private int _random;


    public AudioSource _as;

    public AudioClip _se_ng;

    public AudioClip _se_cheese;
    public AudioClip _se_meat;
    public AudioClip _se_seafood;
    public AudioClip _se_vegetable;
    public AudioClip _se_powder;
    public AudioClip _se_parmigiano;
    public AudioClip _se_pineapple1;
    public AudioClip _se_pineapple2;
    public AudioClip _se_pineapple3;
    public AudioClip _se_pineapple4;


    void Start()
    {
        // Only the mozzarella model is hidden here. The other hand models are switched off only by
        // _cancel, so their state at load comes from the scene.
        _hand_cheese_mozzarella.SetActive(false);

        // Captured before any movement runs, so this is the hand's starting spot in the scene.
        _pos_syoki = this.gameObject.transform.localPosition;
        _pos = _pos_syoki;
    }

    private void OnEnable()
    {
        // Runs each time the object is enabled again, so a button still held from the previous
        // screen must be released before submit counts.
        _release = 0;
    }


    void Update()
    {
        if(_state == 0) // 待機
        {
            // A nonzero _type is the signal that a topping was chosen. The switch to state 1
            // happens in the same frame, so this block runs only once per pick.
            if(_type != 0)
            {
                _state = 1;
                // The position is reset before the model is shown, so each new topping starts from
                // the same spot and not from where the last one was dropped.
                this.gameObject.transform.localPosition = _pos_syoki;
                
                // Only the model for the new type is switched on. Models from earlier picks are
                // hidden by _cancel, which has to run between picks.
                if(_type == 1)
                    _hand_cheese_mozzarella.SetActive(true);
                if(_type == 2)
                    _hand_cheese_cheddar.SetActive(true);
                if(_type == 3)
                    _hand_cheese_cream.SetActive(true);
                if(_type == 4)
                    _hand_cheese_gorgonzola.SetActive(true);
                if(_type == 5)
                    _hand_cheese_parmezzan.SetActive(true);

                if(_type == 11)
                    _hand_meat_salame.SetActive(true);
                if(_type == 12)
                    _hand_meat_peperoni.SetActive(true);
                if(_type == 13)
                    _hand_meat_sausage.SetActive(true);
                if(_type == 14)
                    _hand_meat_beacon.SetActive(true);
                if(_type == 15)
                    _hand_meat_chicken.SetActive(true);
                if(_type == 16)
                    _hand_meat_purukogi.SetActive(true);

                if(_type == 21)
                    _hand_seafood_shrimp.SetActive(true);
                if(_type == 22)
                    _hand_seafood_squid.SetActive(true);
                if(_type == 23)
                    _hand_seafood_scallop.SetActive(true);
                if(_type == 24)
                    _hand_seafood_mentaiko.SetActive(true);

                if(_type == 31)
                    _hand_vegetable_bellpepper.SetActive(true);
                if(_type == 32)
                    _hand_vegetable_tomato.SetActive(true);
                if(_type == 33)
                    _hand_vegetable_mushroom.SetActive(true);
                if(_type == 34)
                    _hand_vegetable_potato.SetActive(true);
                if(_type == 35)
                    _hand_vegetable_olive.SetActive(true);
                if(_type == 36)
                    _hand_vegetable_parsley.SetActive(true);
                if(_type == 37)
                    _hand_vegetable_chili.SetActive(true);
                if(_type == 38)
                    _hand_vegetable_pineapple.SetActive(true);
            }
        }

        // This is a separate if and not an else, so on the frame a new _type is first seen the
        // input checks below already run.
        if(_state == 1) // 操作
        {
            // The release gate: once both buttons read released in state 1, _release stays 1 until
            // OnEnable or _cancel clears it.
            if(!_master_script._input_submit.IsPressed() && !_master_script._input_cancel.IsPressed())
                _release = 1;

            if(_release == 1)
            {
                // On the first pressed frame 0 becomes 1, and the else sets it back to 0 once
                // released. Because 1 is turned into 2 right before _action, this branch cannot
                // fire again until the button is released and pressed anew.
                if(_pressed_submit == 0 && _master_script._input_submit.IsPressed()) _pressed_submit = 1;
                else if(_pressed_submit != 0 && !_master_script._input_submit.IsPressed()) _pressed_submit = 0;

                if(_pressed_cancel == 0 && _master_script._input_cancel.IsPressed()) _pressed_cancel = 1;
                else if(_pressed_cancel != 0 && !_master_script._input_cancel.IsPressed()) _pressed_cancel = 0;

                // Only submit triggers an action here. The cancel flag is tracked the same way but
                // not acted on in this method.
                if(_pressed_submit == 1)
                {
                    _pressed_submit = 2;
                    _action();
                }
            }
        }

        // Movement runs in every state, even when no topping is held. The 0.1 check on either axis
        // is a dead zone. Each frame the stick value divided by 150 is added with no frame-time
        // scaling, so speed follows the frame rate. At full tilt x = 1 the hand moves about 0.0067
        // units a frame and needs 18 frames to go from 0 to the 0.12 edge. The y coordinate is
        // kept as it is.
        if(Mathf.Abs(_master_script._input_navigate.x) > 0.1f || Mathf.Abs(_master_script._input_navigate.y) > 0.1f)
        {
            _pos = this.gameObject.transform.localPosition;
            _x = _pos.x + _master_script._input_navigate.x / 150;
            // The clamps keep x in [-0.12, 0.12] and z in [0.008000009, 0.248]. Example: z = 0.245
            // plus 1/150 gives about 0.2517, which is cut to 0.248.
            if(_x < -0.12f) _x = -0.12f;
            if(_x > 0.12f) _x = 0.12f;
            _z = _pos.z + _master_script._input_navigate.y / 150;
            if(_z < 0.008000009f) _z = 0.008000009f;
            if(_z > 0.248f) _z = 0.248f;
            this.gameObject.transform.localPosition = new Vector3(_x, _pos.y, _z);
        }

        // Phase decides which of the two budgets counts toward purchases in _action.
        if(_UI_script._phase == 1)
            _yosan = _UI_script._yosan1;

        if(_UI_script._phase == 2)
            _yosan = _UI_script._yosan2;
    }


    /// <summary>
    /// Called once per fresh submit press in state 1. Every topping block has the same shape. If
    /// the item's premium flag on _UI_pizza is 1, the prefab is spawned with no cost check and no
    /// _money_script call. Otherwise the purchase passes only when _shiyoukingaku plus the item's
    /// price is at most _yosan plus _master_script._money. A pass spawns the prefab, calls the
    /// _money_script method carrying that same number and plays the category sound. A failure plays
    /// _se_ng and spawns nothing.
    /// </summary>
    private void _action()
    {
        // Random.Range with int arguments excludes the upper bound, so this yields 1, 2, 3 or 4.
        // It is drawn on every call, although only type 38 reads it.
        _random = Random.Range(1, 5);


        if(_type == 1)
        {
            if(_UI_script._use_koukyuu_cheese1 == 1)
            {
                // Spawned at the hand's world position and rotation, not its local coordinates,
                // and not parented to the hand, so later movement leaves placed items where they
                // fell.
                Instantiate(_prefab_cheese_mozzarella, transform.position, transform.rotation);
                _as.PlayOneShot(_se_cheese);
            }
            else
            {
                // Example: with _shiyoukingaku 80, _yosan 90 and money 10, 80 + 20 = 100 is not
                // above 100, so the purchase passes. With _shiyoukingaku 81 it fails. In every
                // block the price added here and the number in the _money_script method name are
                // the same, and a change to one needs the same change to the other, or the check
                // and the call disagree.
                if(_UI_script._shiyoukingaku + 20 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_cheese_mozzarella, transform.position, transform.rotation);
                    _money_script._20();
                    _as.PlayOneShot(_se_cheese);
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }
        if(_type == 2)
        {
            if(_UI_script._use_koukyuu_cheese2 == 1)
            {
                Instantiate(_prefab_cheese_cheddar, transform.position, transform.rotation);
                _as.PlayOneShot(_se_cheese);
            }
            else
            {
                // Cheese prices checked in these blocks are 20, 10, 15, 15 and 10 for types 1 to
                // 5.
                if(_UI_script._shiyoukingaku + 10 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_cheese_cheddar, transform.position, transform.rotation);
                    _money_script._10();
                    _as.PlayOneShot(_se_cheese);
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }
        if(_type == 3)
        {
            if(_UI_script._use_koukyuu_cheese3 == 1)
            {
                Instantiate(_prefab_cheese_cream, transform.position, transform.rotation);
                _as.PlayOneShot(_se_cheese);
            }
            else
            {
                if(_UI_script._shiyoukingaku + 15 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_cheese_cream, transform.position, transform.rotation);
                    _money_script._15();
                    _as.PlayOneShot(_se_cheese);
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }
        if(_type == 4)
        {
            if(_UI_script._use_koukyuu_cheese4 == 1)
            {
                Instantiate(_prefab_cheese_gorgonzola, transform.position, transform.rotation);
                _as.PlayOneShot(_se_cheese);
            }
            else
            {
                if(_UI_script._shiyoukingaku + 15 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_cheese_gorgonzola, transform.position, transform.rotation);
                    _money_script._15();
                    _as.PlayOneShot(_se_cheese);
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }
        if(_type == 5)
        {
            if(_UI_script._use_koukyuu_cheese5 == 1)
            {
                Instantiate(_prefab_cheese_parmezzan, transform.position, transform.rotation);
                _as.PlayOneShot(_se_cheese);
                // Parmezzan also calls _shake on the second bottle, in both the premium and the
                // paid branch. A failed purchase skips the shake.
                _bottle_script2._shake();
            }
            else
            {
                if(_UI_script._shiyoukingaku + 10 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_cheese_parmezzan, transform.position, transform.rotation);
                    _money_script._10();
                    _as.PlayOneShot(_se_cheese);
                    _bottle_script2._shake();
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }




        if(_type == 11)
        {
            if(_UI_script._use_koukyuu_meat1 == 1)
            {
                Instantiate(_prefab_meat_salame, transform.position, transform.rotation);
                _as.PlayOneShot(_se_meat);
            }
            else
            {
                // Meat prices for types 11 to 16 are 15, 20, 70, 15, 30 and 30.
                if(_UI_script._shiyoukingaku + 15 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_meat_salame, transform.position, transform.rotation);
                    _money_script._15();
                    _as.PlayOneShot(_se_meat);
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }
        if(_type == 12)
        {
            if(_UI_script._use_koukyuu_meat2 == 1)
            {
                Instantiate(_prefab_meat_peperoni, transform.position, transform.rotation);
                _as.PlayOneShot(_se_meat);
            }
            else
            {
                if(_UI_script._shiyoukingaku + 20 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_meat_peperoni, transform.position, transform.rotation);
                    _money_script._20();
                    _as.PlayOneShot(_se_meat);
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }
        if(_type == 13)
        {
            if(_UI_script._use_koukyuu_meat3 == 1)
            {
                Instantiate(_prefab_meat_sausage, transform.position, transform.rotation);
                _as.PlayOneShot(_se_meat);
            }
            else
            {
                // At 70 this is the highest price in the method, so sausage is the first paid item
                // to fail when funds run short.
                if(_UI_script._shiyoukingaku + 70 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_meat_sausage, transform.position, transform.rotation);
                    _money_script._70();
                    _as.PlayOneShot(_se_meat);
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }
        if(_type == 14)
        {
            if(_UI_script._use_koukyuu_meat4 == 1)
            {
                Instantiate(_prefab_meat_beacon, transform.position, transform.rotation);
                _as.PlayOneShot(_se_meat);
            }
            else
            {
                if(_UI_script._shiyoukingaku + 15 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_meat_beacon, transform.position, transform.rotation);
                    _money_script._15();
                    _as.PlayOneShot(_se_meat);
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }
        if(_type == 15)
        {
            if(_UI_script._use_koukyuu_meat5 == 1)
            {
                Instantiate(_prefab_meat_chicken, transform.position, transform.rotation);
                _as.PlayOneShot(_se_meat);
            }
            else
            {
                if(_UI_script._shiyoukingaku + 30 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_meat_chicken, transform.position, transform.rotation);
                    _money_script._30();
                    _as.PlayOneShot(_se_meat);
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }
        if(_type == 16)
        {
            if(_UI_script._use_koukyuu_meat6 == 1)
            {
                Instantiate(_prefab_meat_purukogi, transform.position, transform.rotation);
                _as.PlayOneShot(_se_meat);
            }
            else
            {
                if(_UI_script._shiyoukingaku + 30 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_meat_purukogi, transform.position, transform.rotation);
                    _money_script._30();
                    _as.PlayOneShot(_se_meat);
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }




        if(_type == 21)
        {
            if(_UI_script._use_koukyuu_seafood1 == 1)
            {
                Instantiate(_prefab_seafood_shrimp, transform.position, transform.rotation);
                _as.PlayOneShot(_se_seafood);
            }
            else
            {
                // Seafood prices for types 21 to 24 are 40, 20, 30 and 30.
                if(_UI_script._shiyoukingaku + 40 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_seafood_shrimp, transform.position, transform.rotation);
                    _money_script._40();
                    _as.PlayOneShot(_se_seafood);
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }
        if(_type == 22)
        {
            if(_UI_script._use_koukyuu_seafood2 == 1)
            {
                Instantiate(_prefab_seafood_squid, transform.position, transform.rotation);
                _as.PlayOneShot(_se_seafood);
            }
            else
            {
                if(_UI_script._shiyoukingaku + 20 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_seafood_squid, transform.position, transform.rotation);
                    _money_script._20();
                    _as.PlayOneShot(_se_seafood);
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }
        if(_type == 23)
        {
            if(_UI_script._use_koukyuu_seafood3 == 1)
            {
                Instantiate(_prefab_seafood_scallop, transform.position, transform.rotation);
                _as.PlayOneShot(_se_seafood);
            }
            else
            {
                if(_UI_script._shiyoukingaku + 30 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_seafood_scallop, transform.position, transform.rotation);
                    _money_script._30();
                    _as.PlayOneShot(_se_seafood);
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }
        if(_type == 24)
        {
            if(_UI_script._use_koukyuu_seafood4 == 1)
            {
                Instantiate(_prefab_seafood_mentaiko, transform.position, transform.rotation);
                _as.PlayOneShot(_se_seafood);
                // Mentaiko shakes the third bottle, again only when the item is actually placed.
                _bottle_script3._shake();
            }
            else
            {
                if(_UI_script._shiyoukingaku + 30 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_seafood_mentaiko, transform.position, transform.rotation);
                    _money_script._30();
                    _as.PlayOneShot(_se_seafood);
                    _bottle_script3._shake();
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }




        if(_type == 31)
        {
            if(_UI_script._use_koukyuu_vegetable1 == 1)
            {
                Instantiate(_prefab_vegetable_bellpepper, transform.position, transform.rotation);
                _as.PlayOneShot(_se_vegetable);
            }
            else
            {
                // Vegetable prices for types 31 to 38 are 20, 20, 10, 20, 15, 10, 10 and 50.
                if(_UI_script._shiyoukingaku + 20 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_vegetable_bellpepper, transform.position, transform.rotation);
                    _money_script._20();
                    _as.PlayOneShot(_se_vegetable);
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }
        if(_type == 32)
        {
            if(_UI_script._use_koukyuu_vegetable2 == 1)
            {
                Instantiate(_prefab_vegetable_tomato, transform.position, transform.rotation);
                _as.PlayOneShot(_se_vegetable);
            }
            else
            {
                if(_UI_script._shiyoukingaku + 20 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_vegetable_tomato, transform.position, transform.rotation);
                    _money_script._20();
                    _as.PlayOneShot(_se_vegetable);
                }
                else 
                    _as.PlayOneShot(_se_ng);
            }
        }
        if(_type == 33)
        {
            if(_UI_script._use_koukyuu_vegetable3 == 1)
            {
                Instantiate(_prefab_vegetable_mushroom, transform.position, transform.rotation);
                _as.PlayOneShot(_se_vegetable);
            }
            else
            {
                if(_UI_script._shiyoukingaku + 10 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_vegetable_mushroom, transform.position, transform.rotation);
                    _money_script._10();
                    _as.PlayOneShot(_se_vegetable);
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }
        if(_type == 34)
        {
            if(_UI_script._use_koukyuu_vegetable4 == 1)
            {
                Instantiate(_prefab_vegetable_potato, transform.position, transform.rotation);
                _as.PlayOneShot(_se_vegetable);
            }
            else
            {
                if(_UI_script._shiyoukingaku + 20 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_vegetable_potato, transform.position, transform.rotation);
                    _money_script._20();
                    _as.PlayOneShot(_se_vegetable);
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }
        if(_type == 35)
        {
            if(_UI_script._use_koukyuu_vegetable5 == 1)
            {
                Instantiate(_prefab_vegetable_olive, transform.position, transform.rotation);
                _as.PlayOneShot(_se_vegetable);
            }
            else
            {
                if(_UI_script._shiyoukingaku + 15 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_vegetable_olive, transform.position, transform.rotation);
                    _money_script._15();
                    _as.PlayOneShot(_se_vegetable);
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }
        if(_type == 36)
        {
            if(_UI_script._use_koukyuu_vegetable6 == 1)
            {
                Instantiate(_prefab_vegetable_parsley, transform.position, transform.rotation);
                _as.PlayOneShot(_se_vegetable);
            }
            else
            {
                if(_UI_script._shiyoukingaku + 10 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_vegetable_parsley, transform.position, transform.rotation);
                    _money_script._10();
                    _as.PlayOneShot(_se_vegetable);
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }
        if(_type == 37)
        {
            if(_UI_script._use_koukyuu_vegetable7 == 1)
            {
                Instantiate(_prefab_vegetable_chili, transform.position, transform.rotation);
                _as.PlayOneShot(_se_vegetable);
                // Chili shakes the first bottle, _bottle_script, in both branches that spawn.
                _bottle_script._shake();
            }
            else
            {
                if(_UI_script._shiyoukingaku + 10 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_vegetable_chili, transform.position, transform.rotation);
                    _money_script._10();
                    _as.PlayOneShot(_se_vegetable);
                    _bottle_script._shake();
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }
        if(_type == 38)
        {
            if(_UI_script._use_koukyuu_vegetable8 == 1)
            {
                Instantiate(_prefab_vegetable_pineapple, transform.position, transform.rotation);
                
                // A 4 plays _se_pineapple1, 3 plays _se_pineapple2, 2 plays _se_pineapple3 and 1
                // plays _se_pineapple4, so each clip has a one-in-four chance. Given the 1 to 4
                // range, the >= matches only 4.
                if(_random >= 4)
                    _as.PlayOneShot(_se_pineapple1);
                else if(_random == 3)
                    _as.PlayOneShot(_se_pineapple2);
                else if(_random == 2)
                    _as.PlayOneShot(_se_pineapple3);
                else
                    _as.PlayOneShot(_se_pineapple4);

            }
            else
            {
                // The paid branch uses the same sound choice as the premium branch, but only after
                // the 50 check passes. A failure plays _se_ng like the other items.
                if(_UI_script._shiyoukingaku + 50 <= _yosan + _master_script._money)
                {
                    Instantiate(_prefab_vegetable_pineapple, transform.position, transform.rotation);
                    _money_script._50();

                    if(_random >= 4)
                        _as.PlayOneShot(_se_pineapple1);
                    else if(_random == 3)
                        _as.PlayOneShot(_se_pineapple2);
                    else if(_random == 2)
                        _as.PlayOneShot(_se_pineapple3);
                    else
                        _as.PlayOneShot(_se_pineapple4);
                }
                else
                    _as.PlayOneShot(_se_ng);
            }
        }


        


        // Called after every action whatever its outcome, including a failed purchase or a _type
        // with no block above.
        _text_koukyuu_script._set();


        

        // The effect is stopped whenever the held topping's premium flag is 0, whether or not the
        // purchase went through. When the flag is 1 it is left as it is. Types with no case here
        // leave it untouched.
        if(_type == 1 && _UI_script._use_koukyuu_cheese1 == 0)
            _pa_koukyuu.Stop();
        if(_type == 2 && _UI_script._use_koukyuu_cheese2 == 0)
            _pa_koukyuu.Stop();
        if(_type == 3 && _UI_script._use_koukyuu_cheese3 == 0)
            _pa_koukyuu.Stop();
        if(_type == 4 && _UI_script._use_koukyuu_cheese4 == 0)
            _pa_koukyuu.Stop();
        if(_type == 5 && _UI_script._use_koukyuu_cheese5 == 0)
            _pa_koukyuu.Stop();
        

        if(_type == 11 && _UI_script._use_koukyuu_meat1 == 0)
            _pa_koukyuu.Stop();
        if(_type == 12 && _UI_script._use_koukyuu_meat2 == 0)
            _pa_koukyuu.Stop();
        if(_type == 13 && _UI_script._use_koukyuu_meat3 == 0)
            _pa_koukyuu.Stop();
        if(_type == 14 && _UI_script._use_koukyuu_meat4 == 0)
            _pa_koukyuu.Stop();
        if(_type == 15 && _UI_script._use_koukyuu_meat5 == 0)
            _pa_koukyuu.Stop();
        if(_type == 16 && _UI_script._use_koukyuu_meat6 == 0)
            _pa_koukyuu.Stop();


        if(_type == 21 && _UI_script._use_koukyuu_seafood1 == 0)
            _pa_koukyuu.Stop();
        if(_type == 22 && _UI_script._use_koukyuu_seafood2 == 0)
            _pa_koukyuu.Stop();
        if(_type == 23 && _UI_script._use_koukyuu_seafood3 == 0)
            _pa_koukyuu.Stop();
        if(_type == 24 && _UI_script._use_koukyuu_seafood4 == 0)
            _pa_koukyuu.Stop();


        if(_type == 31 && _UI_script._use_koukyuu_vegetable1 == 0)
            _pa_koukyuu.Stop();
        if(_type == 32 && _UI_script._use_koukyuu_vegetable2 == 0)
            _pa_koukyuu.Stop();
        if(_type == 33 && _UI_script._use_koukyuu_vegetable3 == 0)
            _pa_koukyuu.Stop();
        if(_type == 34 && _UI_script._use_koukyuu_vegetable4 == 0)
            _pa_koukyuu.Stop();
        if(_type == 35 && _UI_script._use_koukyuu_vegetable5 == 0)
            _pa_koukyuu.Stop();
        if(_type == 36 && _UI_script._use_koukyuu_vegetable6 == 0)
            _pa_koukyuu.Stop();
        if(_type == 37 && _UI_script._use_koukyuu_vegetable7 == 0)
            _pa_koukyuu.Stop();
        if(_type == 38 && _UI_script._use_koukyuu_vegetable8 == 0)
            _pa_koukyuu.Stop();
    }


    /// <summary>
    /// Public and not called within this class. The range checks follow the _type ranges, and with
    /// _type 0 no menu is opened but the reset below still runs.
    /// </summary>
    public void _cancel() // キャンセル
    {
        if(_type >= 1 && _type <= 10)
            _UI_script._open_cheese();
        if(_type >= 11 && _type <= 20)
            _UI_script._open_meat();
        if(_type >= 21 && _type <= 30)
            _UI_script._open_seafood();
        if(_type >= 31 && _type <= 40)
            _UI_script._open_vegetable();

        // _type has to be cleared along with _state. If it stayed nonzero, the next Update would
        // at once go back to state 1 with the same topping.
        _state = 0;
        _type = 0;
        _release = 0;

        // Every hand model is hidden here, because Update only ever switches models on.
        _hand_cheese_mozzarella.SetActive(false);
        _hand_cheese_cheddar.SetActive(false);
        _hand_cheese_cream.SetActive(false);
        _hand_cheese_gorgonzola.SetActive(false);
        _hand_cheese_parmezzan.SetActive(false);
        _hand_meat_salame.SetActive(false);
        _hand_meat_peperoni.SetActive(false);
        _hand_meat_sausage.SetActive(false);
        _hand_meat_beacon.SetActive(false);
        _hand_meat_chicken.SetActive(false);
        _hand_meat_purukogi.SetActive(false);
        _hand_seafood_shrimp.SetActive(false);
        _hand_seafood_squid.SetActive(false);
        _hand_seafood_scallop.SetActive(false);
        _hand_seafood_mentaiko.SetActive(false);
        _hand_vegetable_bellpepper.SetActive(false);
        _hand_vegetable_tomato.SetActive(false);
        _hand_vegetable_mushroom.SetActive(false);
        _hand_vegetable_potato.SetActive(false);
        _hand_vegetable_olive.SetActive(false);
        _hand_vegetable_parsley.SetActive(false);
        _hand_vegetable_chili.SetActive(false);
        _hand_vegetable_pineapple.SetActive(false);

        // Stopped unconditionally, unlike in _action, where it depends on the premium flag.
        _pa_koukyuu.Stop();
    }
}
