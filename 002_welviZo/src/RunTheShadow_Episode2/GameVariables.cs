/*
 * Holds fixed game tables: the level numbers of each of five chapters, point values for a star and
 * a hit, four background element colours and three score values per level. Everything is static
 * and readonly, so one set of arrays is shared by all callers.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RunTheShadow_Episode2
{
    public static class GameVariables
    {
        /// <summary>
        /// Each chapter is ten consecutive levels, matching the default LevelPerChapter of 10;
        /// chapter n holds levels 10(n-1)+1 to 10n, so chapter three is 21 to 30.
        /// </summary>
        public static readonly int[] ChapterOne = {1, 2, 3, 4, 5, 6, 7, 8, 9, 10};
        public static readonly int[] ChapterTwo = {11, 12, 13, 14, 15, 16, 17, 18, 19, 20};
        public static readonly int[] ChapterThree = {21, 22, 23, 24, 25, 26, 27, 28, 29, 30};
        public static readonly int[] ChapterFour = {31, 32, 33, 34, 35, 36, 37, 38, 39, 40};
        public static readonly int[] ChapterFive = {41, 42, 43, 44, 45, 46, 47, 48, 49, 50};

        /// <summary>
        /// These point values are static readonly fields rather than constants.
        /// </summary>
        public static readonly int STAR_SCORE = 100;
        public static readonly int HIT_SCORE = 200;
        /// <summary>
        /// Indexed from zero: Chapters[2] is ChapterThree, so Chapters[2][0] is level 21.
        /// </summary>
        public static readonly int[][] Chapters = {ChapterOne, ChapterTwo, ChapterThree, ChapterFour, ChapterFive};
        /// <summary>
        /// There are four colours, so the valid indices are 0 to 3.
        /// </summary>
        public static readonly Color[] BACKGROUND_ELEMENT_COLOR =
        {
            new Color(171, 61, 88), new Color(197, 114, 181), new Color(223, 133, 112),
            new Color(16, 221, 220)
        };

        /// <summary>
        /// There is one row per level in order, so level n sits at index n-1 and Level50 at index
        /// 49. In every row the second value is the first plus 500 and the third is the first plus
        /// 1200, so the three values always rise; for level 1 they are 1576, 2076 and 2776.
        /// </summary>
        public static readonly List<int[]> Scores = new List<int[]>() {
            new int[3] { 1576, 2076, 2776 }, //Level1
            new int[3]{4643, 5143, 5843}, //Level2
            new int[3]{3973, 4473, 5173}, //Level3 
            new int[3]{4042, 4542, 5242}, //Level4
            new int[3]{2800, 3300, 4000}, //Level5
            new int[3]{4762, 5262, 5962}, //Level6
            new int[3]{2344, 2844, 3544}, //Level7
            new int[3]{2344, 2844, 3544}, //Level8
            new int[3]{2377, 2877, 3577}, //Level9
            new int[3]{2574, 3074, 3774}, //Level10
            new int[3]{3100, 3600, 4300}, //Level11
            new int[3]{3700, 4200, 4900}, //Level12
            new int[3]{3190, 3690, 4390}, //Level13
            new int[3]{3728, 4228, 4928}, //Level14
            new int[3]{2600, 3100, 3800}, //Level15
            new int[3]{3214, 3714, 4414}, //Level16
            new int[3]{2987, 3487, 4187}, //Level17
            new int[3]{3704, 4204, 4904}, //Level18
            new int[3]{3223, 3723, 4423}, //Level19
            new int[3]{2811, 3311, 4011}, //Level20
            new int[3]{3166, 3666, 4366}, //Level21
            new int[3]{3483, 3983, 4683}, //Level22
            new int[3]{3441, 3941, 4641}, //Level23
            new int[3]{2563, 3063, 3763}, //Level24
            new int[3]{2210, 2710, 3410}, //Level25
            new int[3]{2912, 3412, 4112}, //Level26
            new int[3]{3020, 3520, 4220}, //Level27
            new int[3]{3498, 3998, 4698}, //Level28
            new int[3]{2855, 3355, 4055}, //Level29
            new int[3]{2800, 3300, 4000}, //Level30
            new int[3]{2900, 3400, 4100}, //Level31
            new int[3]{4009, 4509, 5209}, //Level32
            new int[3]{3300, 3800, 4500}, //Level33
            new int[3]{3500, 4000, 4700}, //Level34
            new int[3]{2600, 3100, 3800}, //Level35
            new int[3]{3500, 4000, 4700}, //Level36
            new int[3]{3500, 4000, 4700}, //Level37
            new int[3]{2500, 3000, 3700}, //Level38
            new int[3]{3300, 3800, 4500}, //Level39
            new int[3]{2000, 2500, 3200}, //Level40
            new int[3]{2900, 3400, 4100}, //Level41
            new int[3]{3200, 3700, 4400}, //Level42
            new int[3]{2800, 3300, 4000}, //Level43
            new int[3]{3441, 3941, 4641}, //Level44
            new int[3]{2563, 3063, 3763}, //Level45
            new int[3]{2210, 2710, 3410}, //Level46
            new int[3]{2912, 3412, 4112}, //Level47
            new int[3]{3020, 3520, 4220}, //Level48
            new int[3]{3498, 3998, 4698}, //Level49
            new int[3]{2855, 3355, 4055}, //Level50
		};
    }
}
