/*
 * Each frame, the renderer's main texture offset moves along V by 0.002. `_DetailNormalMapScale`
 * swings between about 0 and 0.72 in 0.01 steps. Both are skipped while `_order_weather` is 1, or
 * while the `_bike_script` master has `_pause` 1 and `_master_script._state` is at least 1.
 */
using UnityEngine;

public class _kawa : MonoBehaviour
{
	public _master _master_script;
	public _bike _bike_script;

	public Renderer _rd;
	Vector2 _offset;

	float _normal = 0.5f;
	int _state_normal = 1;

	float _ichi;
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		if (_bike_script._master_script._pause != 1 || _master_script._state < 1){
			if (_master_script._order_weather == 1){} else {
				_ichi += 0.002f;
				_offset = new Vector2(0f, _ichi);
				_rd.material.mainTextureOffset = _offset;

				_rd.material.SetFloat("_DetailNormalMapScale", _normal);
				if (_state_normal == 1){
					if (_normal < 0.72f){
						_normal += 0.01f;
					} else {
						_state_normal *= -1;
					}
				} else {
					if (_normal > 0f){
						_normal -= 0.01f;
					} else {
						_state_normal *= -1;
					}
				}
			}
		}
	}
}
