/*
 * Picks a rider pose each unpaused frame from the bike's input, speed, ground contact and death
 * state, and from the master's difficulty and target flags. The blocks run in order, so a pose set
 * by one block can be handled again by a later block in the same frame. When the pose differs from
 * the one last applied, the code writes it and a random float to the Animator. It then sets new
 * _mokuhyo goals on the _IK_hint scripts for the knees, elbows and feet, which ease toward them
 * over their own frame counts. Some foot goals are also set every frame while in poses 0, 11 and
 * 12.
 */
using UnityEngine;

public class _character : MonoBehaviour {
	public _master  _master_script;
	public _bike  _bike_script;
	public _camera_bike  _camera_script;
	public _IK_hint  _hint_leftarm_script;
	public _IK_hint  _hint_rightarm_script;
	public _IK_hint  _hint_leftleg_script;
	public _IK_hint  _hint_rightleg_script;
	public _IK_hint  _target_leftleg_script;
	public _IK_hint  _target_rightleg_script;
	public _ashi  _ashi_l_script;
	public _ashi  _ashi_r_script;
	public Animator  _anim;
	/// <summary>
	/// Values used: -1, 0, 1, 2, 3, 11, 12 and 100. The value is written to the Animator int
	/// "_state".
	/// </summary>
	public int  _pose = 0;
	/// <summary>
	/// Last pose sent to the Animator. It is compared to _pose so the Animator and IK goals are
	/// updated only on a change.
	/// </summary>
	int  _pose_ninshiki = 0;
	/// <summary>
	/// Frames left before pose 2 falls back to 0. It counts down only while pose 2 has no input, is
	/// slow and is on the ground.
	/// </summary>
	int  _time_duck = 0;
	float  _random;
	void  Start () {
		_syokika ();
	}
	void  Update () {
		// A _pause value other than 1 lets the whole pose logic run.
		if (_master_script._pause != 1) {
			if (_pose == 0) {
				// At _nannido 2 the sideways pose follows balance input, and otherwise it follows
				// handle input.
				if (_master_script._nannido == 2) {
					if (_bike_script._input_balance.x < -0.01f) {
						_pose = 11;
					} else {
						if (_bike_script._input_balance.x > 0.01f) {
							_pose = 12;
						} else {
							if (_bike_script._input_handle.y > 0f) {
								_pose = 2;
								_time_duck = 3;
							} else {
								if (_bike_script._input_handle.y < -0.3f) {
									_pose = 3;
								} else {
									if (_bike_script._sokudo_suihei > 2f) {
										_pose = 2;
										_time_duck = 3;
									} else {
										if (_bike_script._ground_rear == 0 && _bike_script._ground_front == 0) {
											_pose = 1;
										}
									}
								}
							}
						}
					}
				} else {
					if (_bike_script._input_handle.x < -0.01f) {
						_pose = 11;
					} else {
						if (_bike_script._input_handle.x > 0.01f) {
							_pose = 12;
						} else {
							if (_bike_script._input_handle.y > 0f) {
								_pose = 2;
								_time_duck = 3;
							} else {
								if (_bike_script._input_handle.y < -0.3f) {
									_pose = 3;
								} else {
									if (_bike_script._sokudo_suihei > 2f) {
										_pose = 2;
										_time_duck = 3;
									} else {
										if (_bike_script._ground_rear == 0 && _bike_script._ground_front == 0) {
											_pose = 1;
										}
									}
								}
							}
						}
					}
				}
				if (_bike_script._input_balance.x < -0.01f) {
					_pose = 11;
				} else {
					if (_bike_script._input_balance.x > 0.01f) {
						_pose = 12;
					} else {
						if (_bike_script._input_handle.y > 0f) {
							_pose = 2;
							_time_duck = 3;
						} else {
							if (_bike_script._input_handle.y < -0.3f) {
								_pose = 3;
							} else {
								if (_bike_script._sokudo_suihei > 2f) {
									_pose = 2;
									_time_duck = 3;
								} else {
									if (_bike_script._ground_rear == 0 && _bike_script._ground_front == 0) {
										_pose = 1;
									}
								}
							}
						}
					}
				}
				// Feet are lowered only when _ichi is below -0.5 and the bike is nearly stopped,
				// and raised again once _ichi is above -0.1. Between those values the last goal is
				// kept.
				if (_ashi_l_script._ichi < -0.5f && _bike_script._sokudo_suihei < 0.1f) {
					_ashi_oroshi_L ();
				}
				if (_ashi_r_script._ichi < -0.5f && _bike_script._sokudo_suihei < 0.1f) {
					_ashi_oroshi_R ();
				}
				if (_ashi_l_script._ichi > -0.1f) {
					_ashi_age_L ();
				}
				if (_ashi_r_script._ichi > -0.1f) {
					_ashi_age_R ();
				}
			}
			if (_pose == 1) {
				// Touching down from the air gives pose 2 with a long hold. With 30 the pose 2
				// block below counts 29 idle frames before returning to pose 0.
				if (_bike_script._ground_rear > 0 || _bike_script._ground_front > 0) {
					_pose = 2;
					_time_duck = 30;
					_camera_script._chakuchi ();
				} else {
					if (_bike_script._input_balance.x < -0.01f) {
						_pose = 11;
					} else {
						if (_bike_script._input_balance.x > 0.01f) {
							_pose = 12;
						}
					}
				}
			}
			if (_pose == 2) {
				if (_bike_script._input_balance.x < -0.01f) {
					_pose = 11;
					_time_duck = 0;
				} else {
					if (_bike_script._input_balance.x > 0.01f) {
						_pose = 12;
						_time_duck = 0;
					} else {
						if (_master_script._nannido == 2 && _bike_script._input_handle.x < -0.01f) {
							_pose = 11;
							_time_duck = 0;
						} else {
							if (_master_script._nannido == 2 && _bike_script._input_handle.x > 0.01f) {
								_pose = 12;
								_time_duck = 0;
							} else {
								if (_bike_script._ground_rear == 0 && _bike_script._ground_front == 0) {
									_pose = 1;
									_time_duck = 0;
								} else {
									if (_bike_script._input_handle.y < -0.3f) {
										_pose = 3;
									} else {
										if (_bike_script._input_handle.y > 0f) {
											_time_duck = 3;
										} else {
											if (_bike_script._sokudo_suihei > 2f) {
												_time_duck = 3;
											} else {
												// Example: from 3 with no input, the next frame
												// leaves 2 and the one after leaves 1, which returns
												// the pose to 0 on that frame.
												if (_time_duck > 1) {
													_time_duck -= 1;
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// Checked after the pose 2 block's transitions, so it only fires when the
				// countdown reached 1 this frame.
				if (_time_duck == 1) {
					_time_duck = 0;
					_pose = 0;
				}
			}
			if (_pose == 3) {
				// Pose 3 holds while handle y stays negative, not only below -0.3.
				if (_bike_script._input_handle.y >= 0f) {
					_pose = 0;
				}
			}
			if (_pose == 11) {
				if (_master_script._nannido == 2) {
					// Leaving the sideways pose uses the same input source chosen at entry for
					// this difficulty.
					if (_bike_script._input_balance.x >= -0.01f) {
						_pose = 0;
					}
				} else {
					if (_bike_script._input_handle.x >= -0.01f) {
						_pose = 0;
					}
				}
				// The leg on the lean side bends only while the bike is slow and _rot_z has the
				// matching sign. If the pose was entered this frame, the change block below
				// overrides this goal with the raised foot for one frame.
				if (_bike_script._rot_z >= 0f && _bike_script._sokudo_suihei < 2f) {
					_ashi_magari_L ();
				}
			}
			if (_pose == 12) {
				if (_master_script._nannido == 2) {
					if (_bike_script._input_balance.x <= 0.01f) {
						_pose = 0;
					}
				} else {
					if (_bike_script._input_handle.x <= 0.01f) {
						_pose = 0;
					}
				}
				if (_bike_script._rot_z <= 0f && _bike_script._sokudo_suihei < 2f) {
					_ashi_magari_R ();
				}
			}
			// Death outranks every input pose. It comes after the input blocks, so they cannot
			// undo it this frame.
			if (_bike_script._dead == 1 && _pose != 100) {
				_pose = 100;
			}
			// Placed last so pose -1 overrides even death whenever the master has _target 0 and a
			// _state above 1.
			if (_master_script._target == 0 && _master_script._state > 1) {
				_pose = -1;
			}
			if (_pose != _pose_ninshiki) {
				_pose_ninshiki = _pose;
				// A new random float in 0 to 2.75 is drawn on each pose change and handed to the
				// Animator with the pose.
				_random = Random.Range (0f, 2.75f);
				_anim.SetInteger ("_state", _pose);
				_anim.SetFloat ("_random", _random);
				// Both feet are raised first, so each pose below only changes the goals that
				// differ from that default.
				_ashi_age_L ();
				_ashi_age_R ();
				if (_pose == -1) {
					_hiza_soto_L ();
					_hiza_soto_R ();
					_hizi_soto_L ();
					_hizi_soto_R ();
					_ashi_oroshi_L ();
				} else {
					if (_pose == 11) {
						_hiza_soto_L ();
						_hiza_uchi_R ();
						_hizi_soto_L ();
						_hizi_uchi_R ();
					} else {
						if (_pose == 12) {
							_hiza_uchi_L ();
							_hiza_soto_R ();
							_hizi_uchi_L ();
							_hizi_soto_R ();
						} else {
							if (_pose == 100) {
								_hiza_uchi_L ();
								_hiza_uchi_R ();
								_hizi_soto_L ();
								_hizi_soto_R ();
								_ashi_dead ();
							} else {
								_hiza_uchi_L ();
								_hiza_uchi_R ();
								_hizi_uchi_L ();
								_hizi_uchi_R ();
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Resets to the airborne pose with both feet raised and knees and elbows set to the inward
	/// goals. _pose_ninshiki is left as it was, so the next Update reapplies pose 1 only if the
	/// previous pose differed.
	/// </summary>
	public void  _syokika () {
		_pose = 1;
		_anim.SetInteger ("_state", _pose);
		_time_duck = 0;
		_ashi_age_L ();
		_ashi_age_R ();
		_hiza_uchi_L ();
		_hiza_uchi_R ();
		_hizi_uchi_L ();
		_hizi_uchi_R ();
	}
	/// <summary>
	/// Each helper below only sets one IK goal. The hint script eases toward it over its own
	/// frames.
	/// </summary>
	void  _ashi_oroshi_L () {
		_target_leftleg_script._mokuhyo = new Vector3 (-3.77f, 49.12f, -3.26f);
	}
	void  _ashi_oroshi_R () {
		_target_rightleg_script._mokuhyo = new Vector3 (-3.28f, 49.16f, -3.3f);
	}
	void  _ashi_age_L () {
		_target_leftleg_script._mokuhyo = new Vector3 (-3.67f, 49.42f, -3.02f);
	}
	void  _ashi_age_R () {
		_target_rightleg_script._mokuhyo = new Vector3 (-3.34f, 49.41f, -3.02f);
	}
	void  _ashi_magari_L () {
		_target_leftleg_script._mokuhyo = new Vector3 (-3.8f, 49.15f, -3.17f);
	}
	void  _ashi_magari_R () {
		_target_rightleg_script._mokuhyo = new Vector3 (-3.12f, 49.15f, -3.17f);
	}
	void  _ashi_dead () {
		_target_leftleg_script._mokuhyo = new Vector3 (-3.55f, 49.39f, -3.35f);
		_target_rightleg_script._mokuhyo = new Vector3 (-3.5f, 49.46f, -3.3f);
	}
	void  _hiza_uchi_L () {
		_hint_leftleg_script._mokuhyo = new Vector3 (-3.63f, 49.7f, -2.98f);
	}
	void  _hiza_uchi_R () {
		_hint_rightleg_script._mokuhyo = new Vector3 (-3.37f, 49.69f, -2.99f);
	}
	void  _hiza_soto_L () {
		_hint_leftleg_script._mokuhyo = new Vector3 (-3.82f, 49.58f, -3.05f);
	}
	void  _hiza_soto_R () {
		_hint_rightleg_script._mokuhyo = new Vector3 (-3.17f, 49.61f, -3.03f);
	}
	void  _hizi_uchi_L () {
		_hint_leftarm_script._mokuhyo = new Vector3 (-3.68f, 49.8f, -2.95f);
	}
	void  _hizi_uchi_R () {
		_hint_rightarm_script._mokuhyo = new Vector3 (-3.35f, 49.8f, -2.95f);
	}
	void  _hizi_soto_L () {
		_hint_leftarm_script._mokuhyo = new Vector3 (-3.81f, 49.7f, -2.89f);
	}
	void  _hizi_soto_R () {
		_hint_rightarm_script._mokuhyo = new Vector3 (-3.18f, 49.7f, -2.93f);
	}
}
