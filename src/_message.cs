/*
 * Shows a dialogue box that reveals up to nine pages of one or two lines, widening two text
 * rectangles frame by frame while playing short random voice clips. OnEnable calls _reset, which
 * clears every page string and _amount. The caller must therefore fill the strings and _amount
 * after enabling, then call _get_text to show page 1. _state goes -1 idle, 0 revealing, 1 waiting
 * with _next shown, and 3 after the last page. _end resets and hides the box. _icon with
 * _face_change picks the portrait and the clips in the five voice slots.
 */
using UnityEngine ;
using UnityEngine . UI;
using TMPro ;

//ATcl[1—p
public class _message : MonoBehaviour
{
	public _master _master_script ;
	public _UI_action _UI_script ;
	/// <summary>
	/// Number of pages to step through; a submit on page _amount ends the dialogue with _state 3.
	/// </summary>
	public int _amount ;
	/// <summary>
	/// Reveal frame count: 0 to 20 widens the first line, 20 to 40 the second.
	/// </summary>
	public int _time ;
	public int _state ;
	/// <summary>
	/// Submit latch: 0 released, 1 new press not yet used, 2 used or still held; a press raises it
	/// only from 0.
	/// </summary>
	private int _pressed_submit ;
	public TextMeshProUGUI _text1 ;
	public TextMeshProUGUI _text2 ;
	public RectTransform _tr_text1 ;
	public RectTransform _tr_text2 ;
	public TMP_FontAsset _font_jp ;
	public TMP_FontAsset _font_en ;
	public TMP_FontAsset _font_ch ;
	public string _string1_1 , _string1_2 , _string2_1 , _string2_2 , _string3_1 , _string3_2 , _string4_1 , _string4_2 , _string5_1 , _string5_2 , _string6_1 , _string6_2 , _string7_1 , _string7_2 , _string8_1 , _string8_2 , _string9_1 , _string9_2 ;
	public GameObject _next ;
	/// <summary>
	/// Speaker choice: 0, 1, 2 and 5 each show their own portrait. 3, 4 and 6 share the reporter
	/// clips, and 7 shows no portrait and plays _se_void. Other values change nothing.
	/// </summary>
	public int _icon ;
	public bool _face_change ;
	public GameObject _icon_tencho ;
	public GameObject _icon_marco ;
	public GameObject _icon_lisa ;
	public GameObject _icon_reporter1 ;
	public GameObject _icon_reporter2 ;
	public GameObject _icon_stadio ;
	/// <summary>
	/// When 1, _get_text plays _se_next on each new page.
	/// </summary>
	public int _sound_nextmessage ;

	public AudioSource _as ;
	private int _random ;
	private AudioClip _se ;
	public AudioClip _se_voice1 ;
	public AudioClip _se_voice2 ;
	public AudioClip _se_voice3 ;
	public AudioClip _se_voice4 ;
	public AudioClip _se_voice5 ;
	public AudioClip _se_tencho1 ;
	public AudioClip _se_tencho2 ;
	public AudioClip _se_tencho3 ;
	public AudioClip _se_tencho4 ;
	public AudioClip _se_tencho5 ;
	public AudioClip _se_marco1 ;
	public AudioClip _se_marco2 ;
	public AudioClip _se_marco3 ;
	public AudioClip _se_marco4 ;
	public AudioClip _se_marco5 ;
	public AudioClip _se_lisa1 ;
	public AudioClip _se_lisa2 ;
	public AudioClip _se_lisa3 ;
	public AudioClip _se_lisa4 ;
	public AudioClip _se_lisa5 ;
	public AudioClip _se_reporter1 ;
	public AudioClip _se_reporter2 ;
	public AudioClip _se_reporter3 ;
	public AudioClip _se_reporter4 ;
	public AudioClip _se_reporter5 ;
	public AudioClip _se_stadio1 ;
	public AudioClip _se_stadio2 ;
	public AudioClip _se_stadio3 ;
	public AudioClip _se_stadio4 ;
	public AudioClip _se_stadio5 ;
	public AudioClip _se_void ;
	public AudioClip _se_next ;
	/// <summary>
	/// 1 when the page's second string is empty and 2 otherwise; decides whether the reveal stops
	/// at _time 20 or 40.
	/// </summary>
	private int _line = 1 ;
	/// <summary>
	/// 1-based index of the page on screen.
	/// </summary>
	private int _number = 1 ;
	/// <summary>
	/// Frames left until the next voice clip.
	/// </summary>
	private int _time_talk ;
	/// <summary>
	/// When set, _end plays the chalk sound through _UI_script.
	/// </summary>
	public bool _end_se ;

	void OnEnable ( )
	{
		//ŽŸ‚Ü‚Å‚Ì¡‚Ü‚Å‚ÌŒ»Ý‚Ì¢Šœ‚ðƒŠƒZƒbƒg
		_reset ( ) ;
	}

	void Update ( )
	{
		if ( _pressed_submit == 0 && _master_script . _input_submit . IsPressed ( ) )
			{ _pressed_submit = 1 ; }
		else if ( _pressed_submit != 0 && ! _master_script . _input_submit . IsPressed ( ) )
			{ _pressed_submit = 0 ; }

		// Runs only after _get_text has set _state 0; while idle at -1 only the widths at the end
		// of Update change.
		if ( _state == 0 )
		{
			//ûŠsŽžŠÔ
			_time ++ ;

			//„ÝŠÝe‰¹i•ˆêŠsˆÊ‚Å‚Í‚È‚­ˆê•¶Žš‚ÃŽŸ‚Ì‰¹‚ð–Â‚ç‚·j
			if ( _time_talk == 0 ) {
				// Integer Random.Range excludes the upper bound, so it yields 1 to 5. A clip plays
				// when the counter hits 0, then the counter restarts at 7, giving one clip every 8
				// frames.
				_time_talk = 7 ;
				_random = Random . Range ( 1 , 6 ) ;
					if ( _random == 1 ){ _se = _se_voice1 ; }
				else if ( _random == 2 ){ _se = _se_voice2 ; }
				else if ( _random == 3 ){ _se = _se_voice3 ; }
				else if ( _random == 4 ){ _se = _se_voice4 ; }
				else                     { _se = _se_voice5 ; }
				_as . PlayOneShot ( _se ) ;
			}else{
				_time_talk -- ;
			}

			if ( _time < 20 ) {
				//‰æ–Ê¬‚³‚é‚Æ‚«~‚Ü‚é
				if ( _text1 . text . Length < 10 && _time <  7 ){ _time =  7 ; }
				if ( _text1 . text . Length < 10 && _time > 14 ){ _time = 20 ; }
				if ( _text1 . text . Length < 15 && _time <  5 ){ _time =  5 ; }
				if ( _text1 . text . Length < 15 && _time > 15 ){ _time = 20 ; }
			}else{
				//‰æ–Ê¬‚³‚é‚Æ‚«~‚Ü‚é
				if ( _text2 . text . Length < 10 && _time < 27 ){ _time = 27 ; }
				if ( _text2 . text . Length < 10 && _time > 34 ){ _time = 40 ; }
				if ( _text2 . text . Length < 15 && _time < 25 ){ _time = 25 ; }
				if ( _text2 . text . Length < 15 && _time > 35 ){ _time = 40 ; }
			}

			if ( _line == 1 && _time >= 20 ) 
				{ _state = 1 ; this . _next . SetActive ( true ) ; }
			// _time rises by 1 or is set to 40, so a two-line page reaches 40 exactly.
			if ( _line == 2 && _time == 40 ) 
				{ _state = 1 ; this . _next . SetActive ( true ) ; }

			// Completes both lines at once. The press is consumed here, so it cannot also pass the
			// check below and turn the page in the same frame.
			if ( _pressed_submit == 1 )
			{
				_pressed_submit = 2 ;
				_state = 1 ;
				_time = 40 ;
				this . _next . SetActive ( true ) ;
			}
		}

		// Both counters restart at 0 so the new page starts blank and speaks on its first frame.
		// Since _time is cleared before the page check, after the last page the widths drop to 0
		// while _state 3 idles both blocks.
		if ( _state == 1 && _pressed_submit == 1 )
		{
			_pressed_submit = 2 ;
			_time = 0 ;
			_time_talk = 0 ;

			if ( _number < _amount ) {
				_number ++;
				this . _next . SetActive ( false ) ;
				_get_text ( ) ;
			}else    { _state = 3 ; }
		}
		// 2300 units per 20 frames. The second width stays zero or negative until _time passes 20.
		_tr_text1 . sizeDelta = new Vector2 ( 2300f * _time / 20f ,  60f);
		_tr_text2 . sizeDelta = new Vector2 ( 2300f * ( _time - 20f ) / 20f ,  60f);
	}

	/// <summary>
	/// Loads page _number into both fields and restarts the reveal; numbers outside 1 to 9 keep the
	/// previous text.
	/// </summary>
	public void _get_text ()
	{
		if ( _sound_nextmessage == 1 ) { _as . PlayOneShot ( _se_next ) ; }
		_state = 0 ;

		if ( _number == 1 ) {		_text1 . text = _string1_1 ;
									_text2 . text = _string1_2 ;}
		if ( _number == 2 ) {		_text1 . text = _string2_1 ;
									_text2 . text = _string2_2 ;}
		if ( _number == 3 ) {		_text1 . text = _string3_1 ;
									_text2 . text = _string3_2 ;}
		if ( _number == 4 ) {		_text1 . text = _string4_1 ;
									_text2 . text = _string4_2 ;}
		if ( _number == 5 ) {		_text1 . text = _string5_1 ;
									_text2 . text = _string5_2 ;}
		if ( _number == 6 ) {		_text1 . text = _string6_1 ;
									_text2 . text = _string6_2 ;}
		if ( _number == 7 ) {		_text1 . text = _string7_1 ;
									_text2 . text = _string7_2 ;}
		if ( _number == 8 ) {		_text1 . text = _string8_1 ;
									_text2 . text = _string8_2 ;}
		if ( _number == 9 ) {		_text1 . text = _string9_1 ;
									_text2 . text = _string9_2 ;}

		//—ÞƒNƒŠƒbƒN‚µ‚½‚ç“ÆŒ¾‚ªˆê—ñ–Ú‚ÉˆÚ“®
		if(_text2.text ==""){
			_tr_text1 . localPosition = new Vector3 ( -400 , -10 , 0 ) ;
			_line = 1 ;
		}else{
			_tr_text1 . localPosition = new Vector3 ( -400 , 20 , 0 ) ;
			_line = 2 ;
		}
		// Repeats the selection in _reset so _icon may change between pages. The five voice slots
		// are overwritten, replacing whatever they held with the chosen speaker's clips.
		if ( _face_change )
		{
			if ( _icon == 0 )
			{
				_icon_tencho . SetActive ( true ) ;
				_icon_marco . SetActive ( false ) ;
				_icon_lisa . SetActive ( false ) ;
				_icon_reporter1 . SetActive ( false ) ;
				_icon_reporter2 . SetActive ( false ) ;
				_icon_stadio . SetActive ( false ) ;
				_se_voice1 = _se_tencho1 ;
				_se_voice2 = _se_tencho2 ;
				_se_voice3 = _se_tencho3 ;
				_se_voice4 = _se_tencho4 ;
				_se_voice5 = _se_tencho5 ;
			}
			if ( _icon == 1 )
			{
				_icon_tencho . SetActive ( false ) ;
				_icon_marco . SetActive ( true ) ;
				_icon_lisa . SetActive ( false ) ;
				_icon_reporter1 . SetActive ( false ) ;
				_icon_reporter2 . SetActive ( false ) ;
				_icon_stadio . SetActive ( false ) ;
				_se_voice1 = _se_marco1 ;
				_se_voice2 = _se_marco2 ;
				_se_voice3 = _se_marco3 ;
				_se_voice4 = _se_marco4 ;
				_se_voice5 = _se_marco5 ;
			}
			if ( _icon == 2 )
			{
				_icon_tencho . SetActive ( false ) ;
				_icon_marco . SetActive ( false ) ;
				_icon_lisa . SetActive ( true ) ;
				_icon_reporter1 . SetActive ( false ) ;
				_icon_reporter2 . SetActive ( false ) ;
				_icon_stadio . SetActive ( false ) ;
				_se_voice1 = _se_lisa1 ;
				_se_voice2 = _se_lisa2 ;
				_se_voice3 = _se_lisa3 ;
				_se_voice4 = _se_lisa4 ;
				_se_voice5 = _se_lisa5 ;
			}
			// 3 and 4 show one of two reporter portraits and 6 shows none, but all three use the
			// reporter clips.
			if ( _icon == 3 || _icon == 4 || _icon == 6  )
			{
				_icon_tencho . SetActive ( false ) ;
				_icon_marco . SetActive ( false ) ;
				_icon_lisa . SetActive ( false ) ;
				_icon_stadio . SetActive ( false ) ;
				if ( _icon == 3 ) { _icon_reporter1 . SetActive ( true ) ; _icon_reporter2 . SetActive ( false ) ; }
				else if ( _icon == 4 ) { _icon_reporter1 . SetActive ( false ) ; _icon_reporter2 . SetActive ( true ) ; }
				else { _icon_reporter1 . SetActive ( false ) ; _icon_reporter2 . SetActive ( false ) ; }
				_se_voice1 = _se_reporter1 ;
				_se_voice2 = _se_reporter2 ;
				_se_voice3 = _se_reporter3 ;
				_se_voice4 = _se_reporter4 ;
				_se_voice5 = _se_reporter5 ;
			}
			if ( _icon == 5 )
			{
				_icon_tencho . SetActive ( false ) ;
				_icon_marco . SetActive ( false ) ;
				_icon_lisa . SetActive ( false ) ;
				_icon_reporter1 . SetActive ( false ) ;
				_icon_reporter2 . SetActive ( false ) ;
				_icon_stadio . SetActive ( true ) ;
				_se_voice1 = _se_stadio1 ;
				_se_voice2 = _se_stadio2 ;
				_se_voice3 = _se_stadio3 ;
				_se_voice4 = _se_stadio4 ;
				_se_voice5 = _se_stadio5 ;
			}
			if ( _icon == 7 ) {
				_icon_tencho . SetActive ( false ) ;
				_icon_marco . SetActive ( false ) ;
				_icon_lisa . SetActive ( false ) ;
				_icon_reporter1 . SetActive ( false ) ;
				_icon_reporter2 . SetActive ( false ) ;
				_icon_stadio . SetActive ( false ) ;
				_se_voice1 = _se_void ;
				_se_voice2 = _se_void ;
				_se_voice3 = _se_void ;
				_se_voice4 = _se_void ;
				_se_voice5 = _se_void ;
			}
  		}
	}

	//––”öˆ—
	public void _end ( )
	{
		// Runs before deactivation, leaving _state -1 and the strings empty for the next use.
		_reset ( ) ;

		if ( _end_se ) _UI_script . _play_se_chalk ( ) ;

		this . gameObject . SetActive ( false ) ;
	}

	public void _reset ( )
	{
		// -1 makes Update skip both the reveal and page-turn blocks until _get_text is called.
		_state = -1 ;
		this . _next . SetActive ( false ) ;
		_tr_text1 . sizeDelta = new Vector2 ( 0f ,  60f);
		_tr_text2 . sizeDelta = new Vector2 ( 0f ,  60f);
		_time = 0 ;
		_number = 1 ;
		// Together with the cleared strings, this drops any page content set before the box was
		// enabled.
		_amount = 0 ;
		_time_talk = 0 ;

		_string1_1 = "" ; _string1_2 = "" ;
		_string2_1 = "" ; _string2_2 = "" ;
		_string3_1 = "" ; _string3_2 = "" ;
		_string4_1 = "" ; _string4_2 = "" ;
		_string5_1 = "" ; _string5_2 = "" ;
		_string6_1 = "" ; _string6_2 = "" ;
		_string7_1 = "" ; _string7_2 = "" ;
		_string8_1 = "" ; _string8_2 = "" ;
		_string9_1 = "" ; _string9_2 = "" ;

		// A _gengo value other than "jp", "en" or "ch" keeps the current font.
		if ( _master_script . _gengo == "jp" ) { _text1 . font = _font_jp ; _text2 . font = _font_jp ; }
		if ( _master_script . _gengo == "en" ) { _text1 . font = _font_en ; _text2 . font = _font_en ; }
		if ( _master_script . _gengo == "ch" ) { _text1 . font = _font_ch ; _text2 . font = _font_ch ; }

		// Applied here too so the portrait and voices are right before the first page loads.
		if ( _face_change )
		{
			if ( _icon == 0 )
			{
				_icon_tencho . SetActive ( true ) ;
				_icon_marco . SetActive ( false ) ;
				_icon_lisa . SetActive ( false ) ;
				_icon_reporter1 . SetActive ( false ) ;
				_icon_reporter2 . SetActive ( false ) ;
				_icon_stadio . SetActive ( false ) ;
				_se_voice1 = _se_tencho1 ;
				_se_voice2 = _se_tencho2 ;
				_se_voice3 = _se_tencho3 ;
				_se_voice4 = _se_tencho4 ;
				_se_voice5 = _se_tencho5 ;
			}
			if ( _icon == 1 )
			{
				_icon_tencho . SetActive ( false ) ;
				_icon_marco . SetActive ( true ) ;
				_icon_lisa . SetActive ( false ) ;
				_icon_reporter1 . SetActive ( false ) ;
				_icon_reporter2 . SetActive ( false ) ;
				_icon_stadio . SetActive ( false ) ;
				_se_voice1 = _se_marco1 ;
				_se_voice2 = _se_marco2 ;
				_se_voice3 = _se_marco3 ;
				_se_voice4 = _se_marco4 ;
				_se_voice5 = _se_marco5 ;
			}
			if ( _icon == 2 )
			{
				_icon_tencho . SetActive ( false ) ;
				_icon_marco . SetActive ( false ) ;
				_icon_lisa . SetActive ( true ) ;
				_icon_reporter1 . SetActive ( false ) ;
				_icon_reporter2 . SetActive ( false ) ;
				_icon_stadio . SetActive ( false ) ;
				_se_voice1 = _se_lisa1 ;
				_se_voice2 = _se_lisa2 ;
				_se_voice3 = _se_lisa3 ;
				_se_voice4 = _se_lisa4 ;
				_se_voice5 = _se_lisa5 ;
			}
			if ( _icon == 3 || _icon == 4 || _icon == 6 )
			{
				_icon_tencho . SetActive ( false ) ;
				_icon_marco . SetActive ( false ) ;
				_icon_lisa . SetActive ( false ) ;
				_icon_stadio . SetActive ( false ) ;
				if ( _icon == 3 ) { _icon_reporter1 . SetActive ( true ) ; _icon_reporter2 . SetActive ( false ) ; }
				else if ( _icon == 4 ) { _icon_reporter1 . SetActive ( false ) ; _icon_reporter2 . SetActive ( true ) ; }
				else { _icon_reporter1 . SetActive ( false ) ; _icon_reporter2 . SetActive ( false ) ; }
				_se_voice1 = _se_reporter1 ;
				_se_voice2 = _se_reporter2 ;
				_se_voice3 = _se_reporter3 ;
				_se_voice4 = _se_reporter4 ;
				_se_voice5 = _se_reporter5 ;
			}
			if ( _icon == 5 )
			{
				_icon_tencho . SetActive ( false ) ;
				_icon_marco . SetActive ( false ) ;
				_icon_lisa . SetActive ( false ) ;
				_icon_reporter1 . SetActive ( false ) ;
				_icon_reporter2 . SetActive ( false ) ;
				_icon_stadio . SetActive ( true ) ;
				_se_voice1 = _se_stadio1 ;
				_se_voice2 = _se_stadio2 ;
				_se_voice3 = _se_stadio3 ;
				_se_voice4 = _se_stadio4 ;
				_se_voice5 = _se_stadio5 ;
			}
			if ( _icon == 7 )
			{
				_icon_tencho . SetActive ( false ) ;
				_icon_marco . SetActive ( false ) ;
				_icon_lisa . SetActive ( false ) ;
				_icon_reporter1 . SetActive ( false ) ;
				_icon_reporter2 . SetActive ( false ) ;
				_icon_stadio . SetActive ( false ) ;
				_se_voice1 = _se_void ;
				_se_voice2 = _se_void ;
				_se_voice3 = _se_void ;
				_se_voice4 = _se_void ;
				_se_voice5 = _se_void ;
			}
		}
	}
}
