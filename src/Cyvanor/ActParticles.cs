/*
 * Describes a particle act (kind, volume, speed, size and a far setting) and converts it to and
 * from a string-keyed dictionary. Parse returns null unless the act entry equals "particles", then
 * reads each field with Unit's enum and float parsers. ToHash always writes all six entries, with
 * numbers and enums turned into strings.
 */
using System.Collections.Generic;

namespace Cyvanor
{
    public class ActParticles : Act
    {
        const string CLASS_NAME = "particles";

        const string TYPE_KEY = "type";
        const string VOLUME_KEY = "volume";
        const string SPEED_KEY = "speed";
        const string SIZE_KEY = "size";
        const string FAR_KEY = "far";

        public ActParticles() : base()
        {
            // Only Type gets an explicit start value; the float properties start at 0 and Far at
            // its enum's zero value.
            Type = ParticleType.NONE;
        }

        public ParticleType Type { get; set; }
        public float Volume { get; set; }
        public float Speed { get; set; }
        public float Size { get; set; }
        public TinyFarType Far { get; set; }

        public static ActParticles Parse(Dictionary<string, object> d)
        {
            // Any other or absent act name yields null.
            if (!d.ContainsKey(ACT_KEY) || d[ACT_KEY].ToString() != CLASS_NAME)
            {
                return null;
            }
            ActParticles a = new ActParticles();
            a.Type = Unit.EnumParse<ParticleType>(d, TYPE_KEY);
            a.Volume = Unit.FloatParse(d, VOLUME_KEY);
            a.Speed = Unit.FloatParse(d, SPEED_KEY);
            a.Size = Unit.FloatParse(d, SIZE_KEY);
            a.Far = Unit.EnumParse<TinyFarType>(d, FAR_KEY);
            return a;
        }

        public override string ToTitle()
        {
            return "[particles]";
        }

        public override Dictionary<string, object> ToHash()
        {
            // Unlike the effect act, no entry is skipped: a NONE type is still written by name,
            // and each float goes through float.ToString, which follows the current culture, so
            // 0.5 can come out as "0,5".
            Dictionary<string, object> d = new Dictionary<string, object>()
            {
                { ACT_KEY,    CLASS_NAME },
                { TYPE_KEY,   Type.ToString() },
                { VOLUME_KEY, Volume.ToString() },
                { SPEED_KEY,  Speed.ToString() },
                { SIZE_KEY,   Size.ToString() },
                { FAR_KEY,    Far.ToString() },
            };
            return d;
        }
    };
}
