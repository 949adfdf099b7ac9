/*
 * Plays five particle systems in a repeating cycle, each at a fixed frame of a counter that runs
 * from 0 to 60 and then wraps.
 */
using UnityEngine;

public class _kagayaki : MonoBehaviour
{ 
    int _time; 
    int _time1;
    int _time2 = 20;
    int _time3 = 30;
    int _time4 = 45;
    int _time5 = 55;
    public ParticleSystem _pa1;
    public ParticleSystem _pa2;
    public ParticleSystem _pa3;
    public ParticleSystem _pa4;
    public ParticleSystem _pa5;
   
    // Start is called before the first frame update
    void Start()
    {                     
    }

    // Update is called once per frame
    void Update()
    {
        _time++;
        // The reset happens on the frame after _time reaches 60, so a full cycle is 61 frames.
        // _pa1, whose trigger _time1 defaults to 0, fires at each wrap.
        if(_time > 60)
        {
            _time = 0;
        }



        if(_time == _time1)
        {
            _pa1.Play();    
        }
        if(_time == _time2)
        {
            _pa2.Play();     
        }
        if(_time == _time3)
        {
            _pa3.Play();      
        }
        if(_time == _time4)
        {
            _pa4.Play();       
        }
        if(_time == _time5)
        {
            _pa5.Play();
        }
    }
}
