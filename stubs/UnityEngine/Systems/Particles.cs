// Stand-in for Unity's ParticleSystem and the modules the game touches: keeps state, simulates nothing.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        private float size = 1f;
        private MinMaxCurve lifetime = 5f;
        private MinMaxGradient colour = Color.white;

        public bool isPlaying { get; private set; }
        public int particleCount { get; private set; }

        public MainModule main { get { return new MainModule(this); } }

        public void Play()
        {
            // Unlike Unity, playing emits nothing, so particleCount rises only through Emit.
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void Clear()
        {
            particleCount = 0;
        }

        // Emitted particles are counted only; nothing ages them away.
        public void Emit(int count)
        {
            particleCount += count;
        }

        // A handle onto the live system, as in Unity: setting through a copy changes the system.
        public struct MainModule
        {
            private readonly ParticleSystem system;

            internal MainModule(ParticleSystem system)
            {
                this.system = system;
            }

            public MinMaxCurve startSize
            {
                get { return system.size; }
                // Keeps only constantMax, so a range between two constants reads back as one
                // constant; Unity keeps the whole curve.
                set { system.size = value.constantMax; }
            }

            public MinMaxCurve startLifetime
            {
                get { return system.lifetime; }
                set { system.lifetime = value; }
            }

            public MinMaxGradient startColor
            {
                get { return system.colour; }
                set { system.colour = value; }
            }
        }

        public struct MinMaxCurve
        {
            public float constantMin;
            public float constantMax;

            public MinMaxCurve(float constant)
            {
                constantMin = constantMax = constant;
            }

            public float constant
            {
                get { return constantMax; }
                set { constantMin = constantMax = value; }
            }

            public static implicit operator MinMaxCurve(float constant)
            {
                return new MinMaxCurve(constant);
            }
        }

        public struct MinMaxGradient
        {
            public Color color;

            public MinMaxGradient(Color color)
            {
                this.color = color;
            }

            public static implicit operator MinMaxGradient(Color color)
            {
                return new MinMaxGradient(color);
            }
        }
    }
}
