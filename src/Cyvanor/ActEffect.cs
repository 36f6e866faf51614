/*
 * Holds four effect choices (image, sound, device and text) and converts them to and from a
 * string-keyed dictionary. Parse accepts a dictionary only when its act entry equals "effect"; it
 * then fills each choice from its own key through Unit.EnumParse. ToHash writes the act entry and
 * adds a key only for a choice other than NONE, so a freshly built instance serializes to the act
 * entry alone.
 */
using System.Collections.Generic;

namespace Cyvanor
{
    public class ActEffect : Act
    {
        const string CLASS_NAME = "effect";

        const string IMAGE_KEY = "image";
        const string SOUND_KEY = "sound";
        const string DEVICE_KEY = "device";
        const string TEXT_KEY = "text";

        public ActEffect() : base()
        {
            // Every choice starts at NONE, which ToHash treats as absent and leaves out of the
            // output.
            Image = ImageEffectType.NONE;
            Sound = SoundEffectType.NONE;
            Device = DeviceEffectType.NONE;
            Text = TextEffectType.NONE;
        }

        public ImageEffectType Image { get; set; }
        public SoundEffectType Sound { get; set; }
        public DeviceEffectType Device { get; set; }
        public TextEffectType Text { get; set; }

        public static ActEffect Parse(Dictionary<string, object> d)
        {
            // An absent act entry, or a different act name such as "particles", returns null
            // instead of an instance.
            if (!d.ContainsKey(ACT_KEY) || d[ACT_KEY].ToString() != CLASS_NAME) {
                return null;
            }
            ActEffect a = new ActEffect();
            a.Image = Unit.EnumParse<ImageEffectType>(d, IMAGE_KEY);
            a.Sound = Unit.EnumParse<SoundEffectType>(d, SOUND_KEY);
            a.Device = Unit.EnumParse<DeviceEffectType>(d, DEVICE_KEY);
            a.Text = Unit.EnumParse<TextEffectType>(d, TEXT_KEY);
            return a;
        }

        public override string ToTitle()
        {
            return "[effect]";
        }

        public override Dictionary<string, object> ToHash()
        {
            Dictionary<string, object> d = new Dictionary<string, object>()
            {
                {ACT_KEY, CLASS_NAME},
            };
            // A set choice is stored under its enum name; for example, an instance with only Sound
            // set yields just the act and sound entries.
            if (Image != ImageEffectType.NONE) {
                d[IMAGE_KEY] = Image.ToString();
            }
            if (Sound != SoundEffectType.NONE) {
                d[SOUND_KEY] = Sound.ToString();
            }
            if (Device != DeviceEffectType.NONE) {
                d[DEVICE_KEY] = Device.ToString();
            }
            if (Text != TextEffectType.NONE) {
                d[TEXT_KEY] = Text.ToString();
            }
            return d;
        }
    }
}
