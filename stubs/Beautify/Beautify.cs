// Stand-in for the Beautify post-processing package: its settings keep the values and override
// flags that the scripts set; nothing is drawn.
namespace Beautify.Universal
{
    public class BeautifySettings
    {
        public static Beautify settings { get; } = new Beautify();
    }

    public class Beautify
    {
        public BoolParameter depthOfField = new BoolParameter();
        public FloatParameter depthOfFieldFocalLength = new FloatParameter();
        public FloatParameter bloomIntensity = new FloatParameter();
    }

    public class VolumeParameter<T>
    {
        public T value;
        public bool overrideState;
        public void Override(T x) { overrideState = true; value = x; }
    }
    public class BoolParameter : VolumeParameter<bool> { }
    public class FloatParameter : VolumeParameter<float> { }
}
