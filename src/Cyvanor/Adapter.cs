/*
 * Converts a scenario XML document into a VStory4, with one Sheet per scenario element and one
 * ArticleBlock per text element inside it. Each block is filled with image, sound, movie, camera,
 * particle, text and selector units. Every LoadXml entry point ends in LoadXml(XmlDocument), which
 * replaces Story and then walks the scenarios in document order. All lookups go through
 * SelectNodes, ParseInt, ParseString or ParseStrings, which upper-case the XPath first, so element
 * names in the XML must be upper case. A missing element becomes 0, null or an empty list. Units
 * go into each block in a fixed order and are named by labels derived from the block label.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Vapl4;

namespace Cyvanor
{
    /// <summary>
    /// Holds no state other than Story, so a single instance can load several documents one after
    /// another, with each successful load replacing the previous story.
    /// </summary>
    public class Adapter
    {
        #region Drop

        /// <summary>
        /// Integer values cast into ActParticles.Volume for DROP particles by MakeLayerParticles.
        /// MUCH selects Much, LITTLE selects Little, and any other value, including a missing one,
        /// selects Normal.
        /// </summary>
        private enum DropVolume
        {
            Little = 5,
            Normal = 20,
            Much = 40,
        }

        private enum DropSpeed
        {
            Slow = 10,
            Normal = 100,
            Fast = 300,
        }

        /// <summary>
        /// Assigned to ActParticles.Size for DROP particles; the other effects below follow the
        /// same pattern with their own Volume enum and Size constant.
        /// </summary>
        private const float DropSize = 1f;

        #endregion

        #region Smoke

        /// <summary>
        /// Volume values for SMOKE: a MUCH smoke layer gets Volume 13, and an unset volume gets 10.
        /// </summary>
        private enum SmokeVolume
        {
            Little = 6,
            Normal = 10,
            Much = 13,
        }

        private enum SmokeSpeed
        {
            Slow = 1,
            Normal = 5,
            Fast = 10,
        }

        private const float SmokeSize = 15f;

        #endregion // Smoke

        #region Rain

        /// <summary>
        /// Volume values for RAIN, which MakeLayerParticles reads through the numbered
        /// text_effect_01 to text_effect_04 tags.
        /// </summary>
        private enum RainVolume
        {
            Little = 30,
            Normal = 40,
            Much = 80,
        }

        private enum RainSpeed
        {
            Slow = 100,
            Normal = 200,
            Fast = 300,
        }

        private const float RainSize = 5f;

        #endregion // Rain

        #region Fire

        /// <summary>
        /// Volume values for FIRE, read through the text_effect_05 to text_effect_08 tags.
        /// </summary>
        private enum FireVolume
        {
            Little = 20,
            Normal = 30,
            Much = 40,
        }

        private enum FireSpeed
        {
            Slow = 1,
            Normal = 10,
            Fast = 30,
        }

        private const float FireSize = 50f;

        #endregion // Fire

        #region Spark

        /// <summary>
        /// Volume values for SPARK, read through the text_effect_09 to text_effect_12 tags.
        /// </summary>
        private enum SparkVolume
        {
            Little = 28,
            Normal = 30,
            Much = 120,
        }

        private enum SparkSpeed
        {
            Slow = 10,
            Normal = 30,
            Fast = 100,
        }

        private const float SparkSize = 0.5f;

        #endregion // Spark

        #region Constructor

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public Adapter()
        {
        }

        #endregion // Constructor

        #region Property

        /// <summary>
        /// Set by each call to LoadXml(XmlDocument) before any sheet is added. If a load fails
        /// partway, it keeps the sheets that were added before the exception.
        /// </summary>
        public VStory4 Story { get; private set; }

        #endregion // Property

        #region Methods

        /// <summary>
        /// Exceptions from reading or parsing the file are not caught here; only failures while
        /// building the story are turned into a false return.
        /// </summary>
        public bool LoadXmlByPath(string path)
        {
            XmlDocument document = new XmlDocument();
            // A null resolver stops the document from fetching external DTDs or entities while it
            // loads.
            document.XmlResolver = null;
            document.Load(path);
            return LoadXml(document);
        }

        /// <summary>
        /// Treats the argument as XML text, not a path. The text is encoded as UTF-8 bytes and
        /// parsed from a memory stream, and parse errors propagate to the caller.
        /// </summary>
        public bool LoadXml(string context)
        {
            XmlDocument document;
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(context)))
            {
                document = new XmlDocument();
                document.XmlResolver = null;
                document.Load(stream);
                return LoadXml(document);
            }
        }

        /// <summary>
        /// Returns false, and writes the message to the log, when any step throws. The common cause
        /// is a text element without TEXT_TEXT, because GenerateTexts splits that value.
        /// </summary>
        public bool LoadXml(XmlDocument document)
        {
            try
            {
                Story = GenerateStory(document);
                foreach (XmlNode scenarioNode in SelectNodes(document, "//scenario"))
                {
                    // The selector is built once per scenario and attached only to the block whose
                    // label equals its BeginLabel, so the choices come after that block's text
                    // lines.
                    Sheet sheet = GenerateStartSheet(scenarioNode);
                    ArticleSelector selector = GenerateSelector(sheet, scenarioNode);
                    foreach (XmlNode node in SelectNodes(scenarioNode, "texts/text"))
                    {
                        // This order of calls fixes the order of units in the block: opening
                        // camera effects, images, sounds, movie, effects, particles, text lines,
                        // the selector piece, and then the closing ".after" and ".end" pieces.
                        ArticleBlock block = GenerateBlockStart(sheet, node);
                        GenerateImage(block, node, true); // イメージ
                        GenerateSound(block, node); // サウンド
                        GenerateMovie(block, node); // ムービー
                        GenerateCameraEffect(block, node, true);
                        GenerateParticles(block, node); // パーティクル
                        GenerateTexts(block, node, true);
                        // Example: with SELECT_BEGIN_NO 4, the block built from TEXT_NO 4 gets a
                        // "t4.selector" piece after its lines. If several text elements share that
                        // number, each of them gets the same selector instance.
                        if (selector != null && selector.BeginLabel == block.Label)
                        {
                            ArticlePiece addLine = new ArticlePiece();
                            addLine.Label = block.Label + ".selector";
                            addLine.UnitsAdd(selector);
                            block.UnitsAdd(addLine);
                        }
                        GenerateCameraEffect(block, node, false);
                    }

                    // A sheet is added only after all its text elements succeed, so an exception
                    // leaves the current sheet out of Story.
                    Story.AddSheet(sheet);
                }

                return true;
            }
            catch (Exception e)
            {
                Log.Singleton().Error = "Adapter.LoadXml(): " + e.Message;
                return false;
            }
        }

        /// <summary>
        /// Reads from the document root: /GAME/GAME_NAME becomes Title and /GAME/APP_NAME becomes
        /// Id. Every /GAME/VIEW_NAME element contributes one speaker name, in document order.
        /// </summary>
        private VStory4 GenerateStory(XmlDocument document)
        {
            VStory4 story = new VStory4();
            story.Title = ParseString(document, "/game/game_name");
            story.Id = ParseString(document, "/game/app_name");
            story.SpeakerNames = ParseStrings(document, "/game/view_name");
            return story;
        }

        /// <summary>
        /// Missing or non-numeric SCENARIO_NO or NEXT_NO values become 0.
        /// </summary>
        private Sheet GenerateStartSheet(XmlNode node)
        {
            Sheet sheet = new Sheet();
            sheet.Number = ParseInt(node, "scenario_no");
            sheet.NextNumber = ParseInt(node, "next_no");
            return sheet;
        }

        /// <summary>
        /// The label is "t" followed by TEXT_NO, so element 7 gives "t7" and a missing number gives
        /// "t0". The block is attached to the sheet before it has any units, and callers add to it
        /// afterwards.
        /// </summary>
        private ArticleBlock GenerateBlockStart(Sheet sheet, XmlNode node)
        {
            int labelNumber = ParseInt(node, "text_no");
            string label = "t" + labelNumber;
            ArticleBlock block = new ArticleBlock { Label = label };
            sheet.UnitsAdd(block);
            return block;
        }

        /// <summary>
        /// Returns null when SELECT_BEGIN_NO is missing, zero or not a number. Otherwise it
        /// collects up to eight choices, a to h, from SELECT_A to SELECT_H, and skips any whose
        /// text is empty or absent.
        /// </summary>
        private ArticleSelector GenerateSelector(Sheet sheet, XmlNode node)
        {
            string[] choiceNames = { "a", "b", "c", "d", "e", "f", "g", "h" };

            int selectBeginNo = ParseInt(node, "select_begin_no");
            if (selectBeginNo == 0) { return null; }
            ArticleSelector selector = new ArticleSelector();
            selector.BeginLabel = "t" + selectBeginNo;

            for (int i = 0; i < choiceNames.Length; i++)
            {
                string name = choiceNames[i];
                ArticleChoice choice = new ArticleChoice();
                choice.Text = ParseString(node, "select_" + name);
                if (string.IsNullOrEmpty(choice.Text)) { continue; }
                choice.Point = ParseInt(node, "select_" + name + "_point");
                choice.ToSheet = ParseInt(node, "select_" + name + "_id");
                // Example: SELECT_B_NO holding 12 sends choice b to "t12", while an absent or zero
                // value sends it to "start". The point, sheet and next-sheet values default to 0
                // the same way.
                int toNo = ParseInt(node, "select_" + name + "_no");
                // toNo が指定のない場合は start へ飛ぶ
                choice.ToLabel = toNo != 0 ? "t" + toNo : "start";
                choice.ToNextSheet = ParseInt(node, "select_" + name + "_next_id");
                selector.UnitsAdd(choice);
            }
            return selector;
        }

        /// <summary>
        /// Adds background, accessory and character images to the block. Each image carries the act
        /// chosen for its layer in actFixMap: a static fix by default, replaced by swap, scroll or
        /// shake acts when the element asks for them. When enableEffect is false, the change and
        /// shake settings are ignored and a scroll is reduced to a static fix at its destination.
        /// </summary>
        private void GenerateImage(ArticleBlock block, XmlNode node, bool enableEffect)
        {
            Dictionary<FarType, ActFix> actFixMap = new Dictionary<FarType, ActFix>
            {
                {FarType.BACKGROUND, new ActFix {Far = FarType.BACKGROUND, HeightScale = 1f, WidthScale = 1f}},
                {FarType.BACK, new ActFix {Far = FarType.BACK, HeightScale = 1f, WidthScale = 1f}},
                {FarType.BASE_L, new ActFix {Far = FarType.BASE_L, Origin = AnchorType.LEFT, HeightScale = 1f}},
                {FarType.BASE_C, new ActFix {Far = FarType.BASE_C, Origin = AnchorType.CENTER, HeightScale = 1f}},
                {FarType.BASE_R, new ActFix {Far = FarType.BASE_R, Origin = AnchorType.RIGHT, HeightScale = 1f}},
                {FarType.FRONT, new ActFix {Far = FarType.FRONT, HeightScale = 1f, WidthScale = 1f}},
            };

            string changeClass = ParseString(node, "text_change_class");
            if (!enableEffect) { changeClass = null; }
            if (changeClass != null)
            {
                string changeImg = ParseString(node, "text_change_img");
                string changeSpeed = ParseString(node, "text_change_speed");
                // An unknown or missing TEXT_CHANGE_SPEED keeps the 5/5 frames that BLINK_FAST
                // also uses. Example: FLASH_MIDDLE gives a main frame of 75 and a sub frame of 22.
                int mainFrame = 5, subFrame = 5;
                if (changeSpeed == "BLINK_FAST") { mainFrame = 5; subFrame = 5; }
                if (changeSpeed == "BLINK_MIDDLE") { mainFrame = 15; subFrame = 15; }
                if (changeSpeed == "BLINK_SLOW") { mainFrame = 60; subFrame = 60; }
                if (changeSpeed == "FLASH_FAST") { mainFrame = 45; subFrame = 5; }
                if (changeSpeed == "FLASH_MIDDLE") { mainFrame = 75; subFrame = 22; }
                if (changeSpeed == "FLASH_SLOW") { mainFrame = 150; subFrame = 60; }

                if (changeClass == "BG_IMG")
                {
                    actFixMap[FarType.BACKGROUND] = new ActSwap
                    {
                        Far = FarType.BACKGROUND,
                        SubName = changeImg,
                        MainFrame = mainFrame,
                        SubFrame = subFrame,
                        HeightScale = 1f,
                        WidthScale = 1f,
                    };
                }
                else if (changeClass == "ACCESSORY1")
                {
                    actFixMap[FarType.BACK] = new ActSwap
                    {
                        Far = FarType.BACK,
                        SubName = changeImg,
                        MainFrame = mainFrame,
                        SubFrame = subFrame,
                        HeightScale = 1f,
                        WidthScale = 1f,
                    };
                }
                else if (changeClass == "ACCESSORY2")
                {
                    actFixMap[FarType.FRONT] = new ActSwap
                    {
                        Far = FarType.FRONT,
                        SubName = changeImg,
                        MainFrame = mainFrame,
                        SubFrame = subFrame,
                        HeightScale = 1f,
                        WidthScale = 1f,
                    };
                }
                else if (changeClass == "CHARA_RIGHT")
                {
                    actFixMap[FarType.BASE_R] = new ActSwap
                    {
                        Far = FarType.BASE_R,
                        Origin = AnchorType.RIGHT,
                        SubName = changeImg,
                        MainFrame = mainFrame,
                        SubFrame = subFrame,
                        HeightScale = 1f,
                    };
                }
                else if (changeClass == "CHARA_LEFT")
                {
                    // CHARA_LEFT replaces both BASE_C and BASE_L, because a lone character,
                    // whether left or right, is drawn on BASE_C further down. CHARA_RIGHT touches
                    // BASE_R only, which is used just when two characters are shown.
                    actFixMap[FarType.BASE_C] = new ActSwap
                    {
                        Far = FarType.BASE_C,
                        Origin = AnchorType.CENTER,
                        SubName = changeImg,
                        MainFrame = mainFrame,
                        SubFrame = subFrame,
                        HeightScale = 1f,
                    };
                    actFixMap[FarType.BASE_L] = new ActSwap
                    {
                        Far = FarType.BASE_L,
                        Origin = AnchorType.LEFT,
                        SubName = changeImg,
                        MainFrame = mainFrame,
                        SubFrame = subFrame,
                        HeightScale = 1f,
                    };
                }

                // Besides setting the swap act, this adds a bare image unit named by
                // TEXT_CHANGE_IMG ahead of the layer images. The unit is added even when the
                // change class matches none of the branches above.
                block.UnitsAdd(new ArticleImage { Name = changeImg });
            }

            string scroll = ParseString(node, "text_scroll");
            if (scroll != null)
            {
                ActMove move = new ActMove { Far = FarType.BACKGROUND };
                // Horizontal scrolls double the width and vertical scrolls double the height. An
                // unrecognised TEXT_SCROLL value still installs a move, with its origin and
                // destination left at their defaults.
                if (scroll == "L-R") { move.Origin = AnchorType.MORE_RIGHT; move.Destination = AnchorType.MORE_LEFT; move.HeightScale = 1f; move.WidthScale = 2; }
                else if (scroll == "R-L") { move.Origin = AnchorType.MORE_LEFT; move.Destination = AnchorType.MORE_RIGHT; move.HeightScale = 1f; move.WidthScale = 2; }
                else if (scroll == "T-B") { move.Origin = AnchorType.MORE_BOTTOM; move.Destination = AnchorType.MORE_TOP; move.HeightScale = 2; move.WidthScale = 1; }
                else if (scroll == "B-T") { move.Origin = AnchorType.MORE_TOP; move.Destination = AnchorType.MORE_BOTTOM; move.HeightScale = 2; move.WidthScale = 1f; }
                actFixMap[FarType.BACKGROUND] = move;
                // Without effects, the background is shown fixed at the point where the scroll
                // would have ended, using the same scales.
                if (!enableEffect) { actFixMap[FarType.BACKGROUND] = new ActFix { Origin = move.Destination, HeightScale = move.HeightScale, WidthScale = move.WidthScale }; }
            }

            string shake = ParseString(node, "text_char_vive");
            if (!enableEffect) { shake = null; }
            // Shaking runs after the change-class swap, so for CHARA_LEFT or CHARA_RIGHT it
            // replaces the swap acts on all three character layers.
            if (shake != null && shake == "YES")
            {
                actFixMap[FarType.BASE_L] = new ActShake { Far = FarType.BASE_L, Origin = AnchorType.LEFT, HeightScale = 1f, Direction = DirectionType.HORIZONTAL };
                actFixMap[FarType.BASE_C] = new ActShake { Far = FarType.BASE_C, Origin = AnchorType.CENTER, HeightScale = 1f, Direction = DirectionType.HORIZONTAL };
                actFixMap[FarType.BASE_R] = new ActShake { Far = FarType.BASE_R, Origin = AnchorType.RIGHT, HeightScale = 1f, Direction = DirectionType.HORIZONTAL };
            }

            // Maps each layer to the element that names its image. A missing element skips that
            // layer, but an empty one still produces an image with an empty name.
            Dictionary<FarType, string> names = new Dictionary<FarType, string>
            {
                { FarType.BACKGROUND, "text_backImg" },
                { FarType.BACK, "text_accessory_1" },
                { FarType.FRONT, "text_accessory_2" },
            };
            foreach (KeyValuePair<FarType, string> kv in names)
            {
                string n = ParseString(node, kv.Value);
                if (n == null) { continue; }
                block.UnitsAdd(MakeArticleImage(n, actFixMap[kv.Key]));
            }

            string charImgL = ParseString(node, "text_charImgL");
            string charImgR = ParseString(node, "text_charImgR");
            int charCount = 0;
            if (charImgL != null) { charCount += 1; }
            if (charImgR != null) { charCount += 1; }
            // One character, from either side, goes on the centre layer. Two characters go on left
            // and right, and with none nothing is added.
            if (charCount == 1)
            {
                string n = charImgL ?? charImgR;
                block.UnitsAdd(MakeArticleImage(n, actFixMap[FarType.BASE_C]));
            }
            else if (charCount == 2)
            {
                block.UnitsAdd(MakeArticleImage(charImgL, actFixMap[FarType.BASE_L]));
                block.UnitsAdd(MakeArticleImage(charImgR, actFixMap[FarType.BASE_R]));
            }
        }

        /// <summary>
        /// Wraps the act in an image unit. For a scrolling move, it rewrites a file name whose base
        /// ends in 'a' or 'b' to name both halves of the strip.
        /// </summary>
        private ArticleImage MakeArticleImage(string name, ActFix act)
        {
            // もっと左とか
            if (act is ActMove)
            {
                var move = act as ActMove;
                string ex = Path.GetExtension(name);
                var raw = Path.GetFileNameWithoutExtension(name);
                // Example: "sky1a.png" moving from MORE_LEFT becomes "sky1-b-a.png", and a
                // vertical scroll gives "sky1+a+b.png". Any other origin keeps the name as given.
                // The rewrite keeps only the file name and extension, so any directory part of
                // name is dropped.
                if (raw.EndsWith("a") || raw.EndsWith("b"))
                {
                    var trimed = raw.Substring(0, raw.Length - 1);
                    if (move.Origin == AnchorType.MORE_BOTTOM || move.Origin == AnchorType.MORE_TOP)
                    {
                        name = trimed + "+a+b" + ex;
                    }
                    // The default-value check covers a move whose origin was never set, such as
                    // one built from an unrecognised scroll value.
                    if (move.Origin == AnchorType.MORE_LEFT || move.Origin == default(AnchorType))
                    {
                        name = trimed + "-b-a" + ex;
                    }
                }
            }
            var image = new ArticleImage { Name = name };
            image.UnitsAdd(act);
            return image;
        }

        /// <summary>
        /// TEXT_VOICE becomes a sound on the back channel with an optional fade in or out, and
        /// TEXT_SE becomes a sound on the front channel. Both can be present in one block, and the
        /// voice is added first.
        /// </summary>
        private void GenerateSound(ArticleBlock block, XmlNode node)
        {
            string bgmName = ParseString(node, "text_voice");
            if (bgmName != null)
            {
                string mode = ParseString(node, "text_voice_change_mode");
                ArticleSound sound = new ArticleSound { Name = bgmName };
                sound.UnitsAdd(new ActFar { Far = TinyFarType.BACK });
                if (mode == "IN") { sound.UnitsAdd(new ActEffect { Sound = SoundEffectType.FADE_IN }); }
                else if (mode == "OUT") { sound.UnitsAdd(new ActEffect { Sound = SoundEffectType.FADE_OUT }); }
                block.UnitsAdd(sound);
            }

            string seName = ParseString(node, "text_SE");
            if (seName != null)
            {
                ArticleSound sound = new ArticleSound { Name = seName };
                sound.UnitsAdd(new ActFar { Far = TinyFarType.FRONT });
                block.UnitsAdd(sound);
            }
        }

        /// <summary>
        /// Adds a movie unit only when TEXT_MOVIE is present; an empty element still adds one with
        /// an empty name.
        /// </summary>
        private void GenerateMovie(ArticleBlock block, XmlNode node)
        {
            string movieName = ParseString(node, "text_movie");
            if (movieName != null)
            {
                ArticleMovie movie = new ArticleMovie { Name = movieName };
                block.UnitsAdd(movie);
            }
        }

        /// <summary>
        /// Called twice per text element, before and after the content units. The first call
        /// handles opening blinds and screen effects, and the second adds the closing pieces.
        /// </summary>
        private void GenerateCameraEffect(ArticleBlock block, XmlNode node, bool isFirst)
        {
            string blind = ParseString(node, "text_blind");
            if (isFirst)
            {
                if (blind != null)
                {
                    ArticleCamera camera = new ArticleCamera();
                    // Only the opening blind values are handled here; OUT and FADE_OUT are left
                    // for the second call, so one TEXT_BLIND value acts on just one side of the
                    // content.
                    if (blind == "IN") { camera.UnitsAdd(new ActEffect { Image = ImageEffectType.SHUTTER_IN }); }
                    else if (blind == "FADE_IN") { camera.UnitsAdd(new ActEffect { Image = ImageEffectType.FADE_IN }); }
                    if (camera.Units.Count > 0)
                    {
                        ArticlePiece effect = new ArticlePiece();
                        effect.UnitsAdd(camera);
                        block.UnitsAdd(effect);
                    }
                }

                // Flash, vibration and one image filter can stack in a single camera unit. Unlike
                // the blind, this unit is added straight to the block without a piece, and it is
                // skipped when empty.
                ArticleCamera camera2 = new ArticleCamera();
                if (ParseString(node, "text_flash") == "YES") { camera2.UnitsAdd(new ActEffect { Image = ImageEffectType.FLASH }); }
                if (ParseString(node, "text_device_vive") == "YES") { camera2.UnitsAdd(new ActEffect { Device = DeviceEffectType.VIBRATION }); }
                var imageEffect = ParseString(node, "text_effect");
                if (imageEffect == "SEPIA") { camera2.UnitsAdd(new ActEffect { Image = ImageEffectType.SEPIA }); }
                else if (imageEffect == "MONO") { camera2.UnitsAdd(new ActEffect { Image = ImageEffectType.GRAY }); }
                else if (imageEffect == "NOISE") { camera2.UnitsAdd(new ActEffect { Image = ImageEffectType.NOISE }); }
                else if (imageEffect == "WRAP") { camera2.UnitsAdd(new ActEffect { Image = ImageEffectType.TWIRL }); }
                if (camera2.Units.Count > 0)
                {
                    block.UnitsAdd(camera2);
                }
            }
            else
            {
                // カメラエフェクト後
                ArticlePiece cameraAfter = new ArticlePiece { Label = block.Label + ".after" };
                if (blind != null)
                {
                    ArticleCamera cameraA = new ArticleCamera();
                    if (blind == "OUT") { cameraA.UnitsAdd(new ActEffect { Image = ImageEffectType.SHUTTER_OUT }); }
                    else if (blind == "FADE_OUT") { cameraA.UnitsAdd(new ActEffect { Image = ImageEffectType.FADE_OUT }); }
                    if (cameraA.Units.Count > 0)
                    {
                        cameraAfter.UnitsAdd(cameraA);
                    }
                }
                if (cameraAfter.Units.Count > 0)
                {
                    block.UnitsAdd(cameraAfter);
                }

                // 終了
                ArticlePiece end = new ArticlePiece { Label = block.Label + ".end" };
                string jump = ParseString(node, "text_end");
                if (jump == "YES") { end.UnitsAdd(new ActJump { Switch = SwitchType.END }); }
                if (end.Units.Count > 0)
                {
                    block.UnitsAdd(end);
                }
            }
        }

        /// <summary>
        /// Splits TEXT_TEXT into one labelled piece per line, carrying optional big and shaking
        /// text effects. TEXT_TEXT must exist unless the mode is FULL, since a null text throws at
        /// the split and fails the whole load.
        /// </summary>
        private void GenerateTexts(ArticleBlock block, XmlNode node, bool enableEffect)
        {
            string textMode = ParseString(node, "text_mode");
            // FULL mode adds only a ".full" label piece, and none of the other text settings are
            // read.
            if (textMode == "FULL")
            {
                ArticlePiece label = new ArticlePiece { Label = block.Label + ".full" };
                block.UnitsAdd(label);
                return;
            }

            bool textBig = false;
            string textSize = ParseString(node, "text_size");
            if (textSize == "BIG") { textBig = true; }
            bool textShaker = false;
            string textShake = ParseString(node, "text_str_vive");
            if (textShake == "YES") { textShaker = true; }

            // テキスト
            string text = ParseString(node, "text_text");
            // Example: "[1]Hi[NEXT][NEXT]Bye" gives two lines labelled "t3.l0" and "t3.l1" in
            // block t3. Empty segments are dropped before numbering, but a segment holding only
            // spaces is kept and becomes an empty message after trimming.
            var lines = text.Split(new[] { "[NEXT]" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < lines.Length; i++)
            {
                ArticlePiece line = new ArticlePiece { Label = block.Label + ".l" + i };
                var at = MakeArticleText(lines[i]);
                if (enableEffect)
                {
                    if (textBig) { at.UnitsAdd(new ActEffect { Text = TextEffectType.BIG }); }
                    if (textShaker) { at.UnitsAdd(new ActEffect { Text = TextEffectType.VIBRATION }); }
                }
                line.UnitsAdd(at);
                block.UnitsAdd(line);
            }
        }

        /// <summary>
        /// Separates a leading speaker tag of bracketed digits from the message. Example:
        /// "[2]Hello" gives Speaker "[2]", with the brackets kept, and Message "Hello". In "[2]
        /// Hello" the space after the tag stays at the start of the message.
        /// </summary>
        private ArticleText MakeArticleText(string line)
        {
            line = line.Trim();
            Regex speakerRegex = new Regex("^\\[\\d+\\]");
            Match speakerMatch = speakerRegex.Match(line);
            if (!speakerMatch.Success)
            {
                return new ArticleText { Message = line };
            }
            else
            {
                return new ArticleText { Speaker = speakerMatch.Value, Message = line.Substring(speakerMatch.Value.Length) };
            }
        }

        /// <summary>
        /// Each particle kind is read independently and adds at most one image unit. Drop and smoke
        /// use named tag groups, and rain, fire and spark use four numbered tags each.
        /// </summary>
        private void GenerateParticles(ArticleBlock block, XmlNode node)
        {
            ArticleImage drop = MakeLayerParticles(node, ParticleType.DROP, "down");
            if (drop != null) { block.UnitsAdd(drop); }

            ArticleImage smoke = MakeLayerParticles(node, ParticleType.SMOKE, "up");
            if (smoke != null) { block.UnitsAdd(smoke); }

            ArticleImage rain = MakeLayerParticles(node, ParticleType.RAIN, "text_effect_01", "text_effect_02", "text_effect_03", "text_effect_04");
            if (rain != null) { block.UnitsAdd(rain); }

            ArticleImage fire = MakeLayerParticles(node, ParticleType.FIRE, "text_effect_05", "text_effect_06", "text_effect_07", "text_effect_08");
            if (fire != null) { block.UnitsAdd(fire); }

            ArticleImage spark = MakeLayerParticles(node, ParticleType.SPARK, "text_effect_09", "text_effect_10", "text_effect_11", "text_effect_12");
            if (spark != null) { block.UnitsAdd(spark); }
        }

        /// <summary>
        /// Builds the four tag names from one stem. "down" becomes text_down_img, text_down_layer,
        /// text_down_volume and text_down_speed, which are upper-cased later by ParseString.
        /// </summary>
        private ArticleImage MakeLayerParticles(XmlNode node, ParticleType pt, string tag)
        {
            return MakeLayerParticles(node, pt, "text_" + tag + "_img", "text_" + tag + "_layer", "text_" + tag + "_volume", "text_" + tag + "_speed");
        }

        /// <summary>
        /// Returns null when the image tag is missing or empty, so no other tag matters without an
        /// image. A layer other than FRONT or BACK leaves Far at its default.
        /// </summary>
        private ArticleImage MakeLayerParticles(XmlNode node, ParticleType pt, string tagImg, string tagLayer, string tagVolume, string tagSpeed)
        {
            ArticleImage image = new ArticleImage();
            string imageName = ParseString(node, tagImg);
            if (string.IsNullOrEmpty(imageName)) { return null; }
            image.Name = imageName;
            ActParticles mod = new ActParticles { Type = pt };
            string layer = ParseString(node, tagLayer);
            if (layer == "FRONT") { mod.Far = TinyFarType.FRONT; }
            else if (layer == "BACK") { mod.Far = TinyFarType.BACK; }
            string volume = ParseString(node, tagVolume);
            string speed = ParseString(node, tagSpeed);

            if (pt == ParticleType.DROP)
            {
                if (volume == "MUCH") { mod.Volume = (int)DropVolume.Much; }
                else if (volume == "LITTLE") { mod.Volume = (int)DropVolume.Little; }
                else { mod.Volume = (int)DropVolume.Normal; }
                if (speed == "FAST") { mod.Speed = 3f; }
                else if (speed == "SLOW") { mod.Speed = 0.1f; }
                else { mod.Speed = 1f; }
                mod.Size = DropSize;
            }
            else if (pt == ParticleType.SMOKE)
            {
                // Example: a smoke layer with volume MUCH and no speed gets Volume 13, Speed -0.05
                // and Size 15. Smoke, fire and spark use negative speeds, while drop and rain use
                // positive ones.
                if (volume == "MUCH") { mod.Volume = (int)SmokeVolume.Much; }
                else if (volume == "LITTLE") { mod.Volume = (int)SmokeVolume.Little; }
                else { mod.Volume = (int)SmokeVolume.Normal; }
                if (speed == "FAST") { mod.Speed = -0.1f; }
                else if (speed == "SLOW") { mod.Speed = -0.01f; }
                else { mod.Speed = -0.05f; }
                mod.Size = SmokeSize;
            }
            else if (pt == ParticleType.RAIN)
            {
                if (volume == "MUCH") { mod.Volume = (int)RainVolume.Much; }
                else if (volume == "LITTLE") { mod.Volume = (int)RainVolume.Little; }
                else { mod.Volume = (int)RainVolume.Normal; }
                if (speed == "FAST") { mod.Speed = 3f; }
                else if (speed == "SLOW") { mod.Speed = 1f; }
                else { mod.Speed = 2f; }
                mod.Size = RainSize;
            }
            else if (pt == ParticleType.FIRE)
            {
                if (volume == "MUCH") { mod.Volume = (int)FireVolume.Much; }
                else if (volume == "LITTLE") { mod.Volume = (int)FireVolume.Little; }
                else { mod.Volume = (int)FireVolume.Normal; }
                if (speed == "FAST") { mod.Speed = -0.3f; }
                else if (speed == "SLOW") { mod.Speed = -0.01f; }
                else { mod.Speed = -0.1f; }
                mod.Size = FireSize;
            }
            else if (pt == ParticleType.SPARK)
            {
                if (volume == "MUCH") { mod.Volume = (int)SparkVolume.Much; }
                else if (volume == "LITTLE") { mod.Volume = (int)SparkVolume.Little; }
                else { mod.Volume = (int)SparkVolume.Normal; }
                if (speed == "FAST") { mod.Speed = -1f; }
                else if (speed == "SLOW") { mod.Speed = -0.1f; }
                else { mod.Speed = -0.3f; }

                mod.Size = SparkSize;
            }
            
            image.UnitsAdd(mod);
            return image;
        }

        /// <summary>
        /// Returns the matches as a list, or an empty or partial list after logging when the XPath
        /// evaluation throws. The upper-cased path "//SCENARIO" must match the XML's element names
        /// exactly.
        /// </summary>
        private List<XmlNode> SelectNodes(XmlNode node, string xpath)
        {
            List<XmlNode> selectNodes = new List<XmlNode>();
            try
            {
                xpath = xpath.ToUpper();
                foreach (XmlNode crr in node.SelectNodes(xpath))
                {
                    selectNodes.Add(crr);
                }
            }
            catch (Exception e)
            {
                Log.Singleton().Error = "Adapter.SelectNodes(): " + e.Message;
            }

            return selectNodes;
        }

        /// <summary>
        /// Returns 0 when nothing matches, when the first match is not an integer, or on any other
        /// exception, so callers cannot tell 0 from absent. GenerateSelector relies on this to
        /// treat 0 as unset.
        /// </summary>
        private int ParseInt(XmlNode node, string xpath)
        {
            try
            {
                xpath = xpath.ToUpper();
                XmlNodeList result = node.SelectNodes(xpath);
                if (result.Count == 0) { return 0; }
                return int.Parse(result[0].InnerText);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns null only when nothing matches or evaluation throws. An empty element returns an
        /// empty string, which callers checking only for null still treat as present.
        /// </summary>
        private string ParseString(XmlNode node, string xpath)
        {
            try
            {
                xpath = xpath.ToUpper();
                XmlNodeList result = node.SelectNodes(xpath);
                if (result.Count == 0) { return null; }
                return result[0].InnerText;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Collects the inner text of every match in document order. On an exception, it returns
        /// whatever was gathered before it.
        /// </summary>
        private List<string> ParseStrings(XmlNode node, string xpath)
        {
            List<string> stringList = new List<string>();
            try
            {
                xpath = xpath.ToUpper();
                foreach (XmlNode crr in node.SelectNodes(xpath))
                {
                    stringList.Add(crr.InnerText);
                }
                return stringList;
            }
            catch
            {
                return stringList;
            }
        }

        #endregion // Methods
    }
}
