/*
 * Plays a fixed sequence of particle systems and then destroys its own GameObject. Timing comes
 * from counting Update calls rather than seconds, so the pacing follows the frame rate.
 */
using UnityEngine;

public class _mizushibuki : MonoBehaviour
{
    public ParticleSystem _pa1;
    public ParticleSystem _pa2_1;
    public ParticleSystem _pa2_1_2;
    public ParticleSystem _pa2_1_3;
    public ParticleSystem _pa2_1_4;
    public ParticleSystem _pa2_2;
    public ParticleSystem _pa2_2_2;
    public ParticleSystem _pa2_2_3;
    public ParticleSystem _pa2_3;
    public ParticleSystem _pa2_3_2;
    public ParticleSystem _pa3;
    private int _time;

    void Start()
    {
    }

    void Update()
    {
        _time++;
        // _time is 1 on the first Update, so _pa1 starts at once. The _pa2 groups follow at frames
        // 30, 35 and 40, _pa3 at 60, and the object is removed at 300.
        if(_time == 1)
        {
            _pa1.Play();
        }
        if(_time == 30)
        {
            _pa2_1.Play();
            _pa2_1_2.Play();
            _pa2_1_3.Play();
            _pa2_1_4.Play();
        }
        if (_time == 35)
        {
            _pa2_2.Play();
            _pa2_2_2.Play();
            _pa2_2_3.Play();
        }
        if (_time == 40)
        {
            _pa2_3.Play();
            _pa2_3_2.Play();
        }
        if (_time == 60)
        {
            _pa3.Play();
        }
        if (_time == 300)
        {
            Destroy(this.gameObject);
        }
    }
}
