/*
 * Drives an on-screen letter grid for typing the player name stored in
 * _master_script._name_player. Each frame Update copies the name into _text_name and turns stick
 * tilts into single cursor steps. A fresh submit press then deletes the last letter, confirms with
 * _state 1, or appends the letter under the cursor. The step methods keep _x and _y on real cells
 * and call _set_cursor, which maps the cell to a screen position and to the _char value that
 * submit acts on.
 */
using System . Collections ;
using System . Collections . Generic ;
using UnityEngine ;
using TMPro ;

public class _keyboard : MonoBehaviour
{
	public _master _master_script ;
	public _opening _opening_script ;
	public TextMeshProUGUI _text_name ;
	/// <summary>
	/// 0 while typing and 1 once the apply cell is submitted; only OnEnable sets it back to 0.
	/// </summary>
	public int _state ;
	/// <summary>
	/// Any value other than "none" blocks further moves until both axes are back inside the 0.1
	/// dead zone, so holding a direction moves the cursor once.
	/// </summary>
	public string _input = "none" ;
	/// <summary>
	/// Submit latch: 0 released, 1 newly pressed and not yet handled, 2 handled or still held.
	/// Starting at 2 ignores a press already held when the keyboard appears until it is let go.
	/// </summary>
	public int _pressed_submit = 2 ;
	private Vector3 _pos ;
	public Transform _tr_cursor ;
	/// <summary>
	/// Cursor cell, 1-based. Rows 1 and 2 have columns 1 to 10. Row 3 has columns 1 to 7 plus 9
	/// (apply); every step method moves past column 8 there.
	/// </summary>
	private int _x = 1 ;
	private int _y = 1 ;
	private int _length ;
	/// <summary>
	/// Set only by _set_cursor: a lowercase letter, "del" or "apply".
	/// </summary>
	private string _char = "" ;
	public AudioSource _as ;
	public AudioClip _se_chalk ;
	public AudioClip _se_kokubankeshi ;
	public AudioClip _se_ng ;
	public AudioClip _se_move ;

	void OnEnable ( )
	{
		// Re-runs the cell lookup so _char and the cursor graphic match the kept _x and _y each
		// time the keyboard is shown.
		_set_cursor ( ) ;
		_state = 0 ;
		_pressed_submit = 2 ;
	}

	void Start ( )
	{
		// Start runs once, so the name is cleared only the first time; later re-enables keep the
		// previous name.
		_master_script . _name_player = "" ;
	}

	void Update ( )
	{
		_text_name . text = _master_script . _name_player ;

		if ( _input == "none" )
		{
				// The four checks are independent, so a diagonal tilt past 0.1 on both axes moves
				// one column and one row in the same frame.
				if ( _master_script . _input_navigate . x > 0.1f )
				{
					_input = "right";
					_right ( );
				}
				if ( _master_script . _input_navigate . x < -0.1f )
				{
					_input = "left";
					_left ( );
				}
				if ( _master_script . _input_navigate . y > 0.1f )
				{
					_input = "up";
					_up ( );
				}
				if ( _master_script . _input_navigate . y < -0.1f )
				{
					_input = "down";
					_down ( );
				}
		}
		else if ( Mathf . Abs ( _master_script . _input_navigate . y ) < 0.1f && Mathf . Abs ( _master_script . _input_navigate . x ) < 0.1f ) { _input = "none" ; }

		// A press moves the latch from 0 to 1, the block below consumes it by setting 2, and only
		// a release returns it to 0.
		if ( _pressed_submit == 0 && _master_script . _input_submit . IsPressed ( ) )
			{ _pressed_submit = 1 ; }
		else if ( _pressed_submit != 0 && ! _master_script . _input_submit . IsPressed ( ) )
			{ _pressed_submit = 0 ; }
		if ( _pressed_submit == 1 )
		{
			_pressed_submit = 2 ;
			if ( _char == "del" )
			{
				_as . PlayOneShot ( _se_kokubankeshi ) ;
				_length = _master_script . _name_player . Length ;
				// On an empty name the removal is skipped and only the sound plays.
				if ( _length != 0 ) { _master_script . _name_player = _master_script . _name_player . Remove ( _length - 1 , 1 ) ; }
			}
			else if ( _char == "apply" )
			{
				_state = 1 ;
				// An empty name is replaced by a fixed default when confirmed.
				if ( _master_script . _name_player == "" ) { _master_script . _name_player = "The Dark Rikishi" ; }
			}else{
				_length = _master_script . _name_player . Length ;
				// Only the first letter is capitalised. Typing k then e on an empty name gives
				// "Ke".
				if ( _length == 0 ) {
					if ( _char == "a" ) { _char = "A" ; }
					if ( _char == "b" ) { _char = "B" ; }
					if ( _char == "c" ) { _char = "C" ; }
					if ( _char == "d" ) { _char = "D" ; }
					if ( _char == "e" ) { _char = "E" ; }
					if ( _char == "f" ) { _char = "F" ; }
					if ( _char == "g" ) { _char = "G" ; }
					if ( _char == "h" ) { _char = "H" ; }
					if ( _char == "i" ) { _char = "I" ; }
					if ( _char == "j" ) { _char = "J" ; }
					if ( _char == "k" ) { _char = "K" ; }
					if ( _char == "l" ) { _char = "L" ; }
					if ( _char == "m" ) { _char = "M" ; }
					if ( _char == "n" ) { _char = "N" ; }
					if ( _char == "o" ) { _char = "O" ; }
					if ( _char == "p" ) { _char = "P" ; }
					if ( _char == "q" ) { _char = "Q" ; }
					if ( _char == "r" ) { _char = "R" ; }
					if ( _char == "s" ) { _char = "S" ; }
					if ( _char == "t" ) { _char = "T" ; }
					if ( _char == "u" ) { _char = "U" ; }
					if ( _char == "v" ) { _char = "V" ; }
					if ( _char == "w" ) { _char = "W" ; }
					if ( _char == "x" ) { _char = "X" ; }
					if ( _char == "y" ) { _char = "Y" ; }
					if ( _char == "z" ) { _char = "Z" ; }
				}
				// Typing stops once the name is 10 characters long, and further letters play the
				// refusal sound instead.
				if ( _length < 10 ) { _master_script . _name_player = _master_script . _name_player + _char ; _as . PlayOneShot ( _se_chalk ) ; }
				else { _as . PlayOneShot ( _se_ng ) ; }
			}
		}
	}

	private void _right ( )
	{
		_x ++ ;
		// Wraps at the row ends. On row 3 a step from 7 lands on 8 and is pushed on to 9 (apply),
		// and a step from 9 wraps to 1.
		if ( _y == 1 && _x > 10 ) { _x = 1 ; }
		if ( _y == 2 && _x > 10 ) { _x = 1 ; }
		if ( _y == 3 && _x > 9 ) { _x = 1 ; }
		if ( _y == 3 && _x == 8 ) { _x = 9 ; }
		_set_cursor ( ) ;
		_as . PlayOneShot ( _se_move ) ;
	}

	private void _left ( )
	{
		_x -- ;
		if ( _y == 1 && _x < 1 ) { _x = 10 ; }
		if ( _y == 2 && _x < 1 ) { _x = 10 ; }
		if ( _y == 3 && _x < 1 ) { _x = 9 ; _y = 3 ; }
		// On row 3, moving left from 9 skips column 8 and lands on 7, and wrapping from 1 lands on
		// 9.
		if ( _y == 3 && _x == 8 ) { _x = 7 ; }
		_set_cursor ( ) ;
		_as . PlayOneShot ( _se_move ) ;
	}

	private void _up ( )
	{
		_y -- ;
		// Moving up from row 1 wraps to row 3, mapping column 8 to 7 and columns 9 and 10 to apply
		// at 9.
		if ( _x < 8 && _y < 1 ) { _y = 3 ; }
		if ( _x == 8 && _y < 1 ) { _x = 7 ; _y = 3 ; }
		if ( _x > 8 && _y < 1 ) { _x = 9 ; _y = 3 ; }
		_set_cursor ( ) ;
		_as . PlayOneShot ( _se_move ) ;
	}

	private void _down ( )
	{
		_y ++ ;
		if ( _y > 3 ) { _y = 1 ; }
		// Entering row 3 applies the same column mapping, so going down from del at (10,2) lands
		// on apply at (9,3).
		if ( _x == 8 && _y == 3 ){ _x = 7 ; _y = 3 ; }
		if ( _x > 8 && _y == 3 ) { _x = 9 ; _y = 3 ; }
		_set_cursor ( ) ;
		_as . PlayOneShot ( _se_move ) ;
	}

	private void _set_cursor ( )
	{
		// Each row is a fixed table of local positions. Row 3 has no entry for column 8, so there
		// _pos and _char would keep their previous values.
		if ( _y == 1 )
		{
			if ( _x == 1 ) { _pos = new Vector3 ( -380 , 70 , 0 ) ; _char = "q" ; }
			if ( _x == 2 ) { _pos = new Vector3 ( -295 , 70 , 0 ) ; _char = "w" ; }
			if ( _x == 3 ) { _pos = new Vector3 ( -210 , 70 , 0 ) ; _char = "e" ; }
			if ( _x == 4 ) { _pos = new Vector3 ( -125 , 70 , 0 ) ; _char = "r" ; }
			if ( _x == 5 ) { _pos = new Vector3 ( -40 , 70 , 0 ) ; _char = "t" ; }
			if ( _x == 6 ) { _pos = new Vector3 ( 45 , 70 , 0 ) ; _char = "y" ; }
			if ( _x == 7 ) { _pos = new Vector3 ( 130 , 70 , 0 ) ; _char = "u" ; }
			if ( _x == 8 ) { _pos = new Vector3 ( 215 , 70 , 0 ) ; _char = "i" ; }
			if ( _x == 9 ) { _pos = new Vector3 ( 300 , 70 , 0 ) ; _char = "o" ; }
			if ( _x == 10 ) { _pos = new Vector3 ( 380 , 70 , 0 ) ; _char = "p" ; }
		}
		if ( _y == 2 )
		{
			if ( _x == 1 ) { _pos = new Vector3 ( -370 , -20 , 0 ) ; _char = "a" ; }
			if ( _x == 2 ) { _pos = new Vector3 ( -285 , -20 , 0 ) ; _char = "s" ; }
			if ( _x == 3 ) { _pos = new Vector3 ( -200 , -20 , 0 ) ; _char = "d" ; }
			if ( _x == 4 ) { _pos = new Vector3 ( -115 , -20 , 0 ) ; _char = "f" ; }
			if ( _x == 5 ) { _pos = new Vector3 ( -30 , -20 , 0 ) ; _char = "g" ; }
			if ( _x == 6 ) { _pos = new Vector3 ( 55 , -20 , 0 ) ; _char = "h" ; }
			if ( _x == 7 ) { _pos = new Vector3 ( 140 , -20 , 0 ) ; _char = "j" ; }
			if ( _x == 8 ) { _pos = new Vector3 ( 225 , -20 , 0 ) ; _char = "k" ; }
			if ( _x == 9 ) { _pos = new Vector3 ( 310 , -20 , 0 ) ; _char = "l" ; }
			if ( _x == 10 ) { _pos = new Vector3 ( 400 , -20 , 0 ) ; _char = "del" ; }
		}
		if ( _y == 3 )
		{
			if ( _x == 1 ) { _pos = new Vector3 ( -320 , -100 , 0 ) ; _char = "z" ; }
			if ( _x == 2 ) { _pos = new Vector3 ( -233 , -100 , 0 ) ; _char = "x" ; }
			if ( _x == 3 ) { _pos = new Vector3 ( -146 , -100 , 0 ) ; _char = "c" ; }
			if ( _x == 4 ) { _pos = new Vector3 ( -59 , -100 , 0 ) ; _char = "v" ; }
			if ( _x == 5 ) { _pos = new Vector3 ( 28 , -100 , 0 ) ; _char = "b" ; }
			if ( _x == 6 ) { _pos = new Vector3 ( 115 , -100 , 0 ) ; _char = "n" ; }
			if ( _x == 7 ) { _pos = new Vector3 ( 200 , -100 , 0 ) ; _char = "m" ; }
			if ( _x == 9 ) { _pos = new Vector3 ( 400 , -120 , 0 ) ; _char = "apply" ; }
		}
		_tr_cursor . localPosition = _pos ;
	}
}
