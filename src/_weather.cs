/*
 * Sets the window, lighthouse and storm materials once, to a day or night look chosen from
 * _master_script._order_weather. The first Update only advances _state, so the weather is read on
 * the second frame; after that _state stays 2, and later weather changes are not applied by this
 * component. Weathers 1 and 3 share the day look, 2 gives the night look, and any other value
 * leaves all materials untouched.
 */
using UnityEngine;


public class _weather : MonoBehaviour
{
    /// <summary>
    /// The values mean 0 waiting one frame, 1 apply on this frame, and 2 done.
    /// </summary>
    private int _state;
    //
    public _master _master_script;
    /// <summary>
    /// Changes apply to the Material objects themselves, so every renderer sharing one of them
    /// shows the new colour.
    /// </summary>
    public Material _window;
    public Material _light_house;
    /// <summary>
    /// _storm and _storm2 get their own alpha; the twenty-six _storm3x materials always share one
    /// alpha, 0.65, in both looks.
    /// </summary>
    public Material _storm;
    public Material _storm2;
    public Material _storm30;
    public Material _storm31;
    public Material _storm32;
    public Material _storm33;
    public Material _storm34;
    public Material _storm35;
    public Material _storm36;
    public Material _storm37;
    public Material _storm38;
    public Material _storm39;
    public Material _storm310;
    public Material _storm311;
    public Material _storm312;
    public Material _storm313;
    public Material _storm314;
    public Material _storm315;
    public Material _storm316;
    public Material _storm317;
    public Material _storm318;
    public Material _storm319;
    public Material _storm320;
    public Material _storm321;
    public Material _storm322;
    public Material _storm323;
    public Material _storm324;
    public Material _storm325;
    //
    void Start()
    {
        
    }
    void Update()
    {
        // Skipping the first frame means every other script's first Update has run before the
        // weather is read.
        if (_state == 0)
        {
            _state = 1;
        }
        else
        {
            if (_state == 1)
            {
                // _state is set before the colours are applied, so this block runs exactly once in
                // the life of this component.
                _state = 2;
                //
                if (_master_script._order_weather == 1 || _master_script._order_weather == 3)
                {
                    // Day look: window and lighthouse emission are set to black, turning their
                    // glow off.
                    _window.SetColor("_EmissionColor", new Color(0.0f, 0.0f, 0.0f, 1.0f));
                    // A Vector4 converts implicitly to Color here, so the channels read as r, g,
                    // b, a.
                    _light_house.SetColor("_EmissionColor", new Vector4(0.0f, 0.0f, 0.0f, 1.0f));
                    // Storm colours are set to white, leaving their textures untinted; _storm is
                    // half transparent at 0.5, and _storm2 is opaque.
                    _storm.color = new Vector4(1.0f, 1.0f, 1.0f, 0.5f);
                    _storm2.color = new Vector4(1.0f, 1.0f, 1.0f, 1.0f);
                    _storm30.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm31.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm32.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm33.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm34.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm35.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm36.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm37.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm38.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm39.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm310.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm311.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm312.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm313.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm314.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm315.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm316.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm317.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm318.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm319.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm320.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm321.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm322.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm323.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm324.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                    _storm325.color = new Vector4(1.0f, 1.0f, 1.0f, 0.65f);
                } //昼

                // This is checked separately from the day case; the two conditions cannot both
                // hold.
                if (_master_script._order_weather == 2)
                {
                    // Night look: the window glow is warm (1, 0.9, 0.7) and the lighthouse glow is
                    // white.
                    _window.SetColor("_EmissionColor", new Color(1.0f, 0.9f, 0.7f, 1.0f));
                    _light_house.SetColor("_EmissionColor", new Vector4(1.0f, 1.0f, 1.0f, 1.0f));

                    // Storm colours are darkened to 0.3 grey. _storm becomes opaque here, against
                    // 0.5 in the day look, while _storm2 and the 0.65 group keep their alpha.
                    _storm.color = new Vector4(0.3f, 0.3f, 0.3f, 1.0f);
                    _storm2.color = new Vector4(0.3f, 0.3f, 0.3f, 1.0f);
                    _storm30.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm31.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm32.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm33.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm34.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm35.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm36.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm37.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm38.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm39.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm310.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm311.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm312.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm313.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm314.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm315.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm316.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm317.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm318.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm319.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm320.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm321.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm322.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm323.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm324.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                    _storm325.color = new Vector4(0.3f, 0.3f, 0.3f, 0.65f);
                } //夜

            }

        }
    }
}
