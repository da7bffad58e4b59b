/*
 * Keeps the camera and four tank positions inside hand-measured limits for the current level by
 * clamping their X and Z coordinates once per call. PerformCameraCollisionDetection copies each
 * position into a local Vector3, tests the unmodified original against a list of axis-aligned
 * rules picked by currentGameState, writes each matching limit into the copy, and stores the copy
 * back. The camera is handled first, then tankposition, tankposition1, tankposition2 and
 * tankposition3, and the four tank sections repeat the same numbers. Y is never read or changed,
 * and a state that matches none of the level blocks leaves every position as it was.
 */
using Microsoft.Xna.Framework;

namespace Combat_tanks
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Reads camera.Position, currentGameState and the four tank position fields, and writes
        /// clamped values back to those same fields; it returns nothing. Every test reads the value
        /// from before the call while every hit writes only the copy, so no rule sees another
        /// rule's correction. When several rules set the same axis, the one lower in the method
        /// decides the result.
        /// </summary>
        void PerformCameraCollisionDetection()
        {
            // Vector3 is a struct, so tempCameraPos is an independent copy. camera.Position keeps
            // its old value until the single write-back after the last level block, which is why
            // every condition below can keep reading camera.Position instead of the copy.
            Vector3 tempCameraPos = camera.Position;

            #region level01 boundaries
            // TOP AREA
            if (currentGameState == GameState.LEVEL01)
            {
                // Level01 caps Z at 1277 and X at 1461. The comparisons are inclusive, so a camera
                // exactly on a limit matches and is given the same number again, and nothing
                // changes.
                if (camera.Position.Z >= 1277)
                    tempCameraPos.Z = 1277;
                // Example: a camera at X 2000, Z 1500 is set to Z 1277 and then X 1461. The next
                // rule still tests the original X of 2000, which lies outside -4900..-4781, so it
                // leaves the copy alone.
                if (camera.Position.X >= 1461)
                    tempCameraPos.X = 1461;
                // Any X inside the narrow band -4900..-4781, with Z at or above -1696, is moved to
                // -4781, the band's higher edge, whichever side the camera came from. For example,
                // X -4850 becomes -4781.
                if (camera.Position.Z >= -1696 && camera.Position.X >= -4900 && camera.Position.X <= -4781)
                    tempCameraPos.X = -4781;
                // Once X is at or below -4918, Z may not rise above -1812. For example, X -6000, Z
                // -1000 becomes Z -1812 and keeps its X.
                if (camera.Position.Z >= -1812 && camera.Position.X <= -4918)
                    tempCameraPos.Z = -1812;
                // This is the floor on X for the whole of level01. It is tested with no Z
                // condition.
                if (camera.Position.X <= -12680)
                    tempCameraPos.X = -12680;

                // BOTTOM AREA
                if (camera.Position.Z >= -5636 && camera.Position.Z <= -4402 && camera.Position.X >= -9851)
                    tempCameraPos.X = -9851;
                // This can fire together with the rule above it. A camera at X -9000, Z -4450 lies
                // in both ranges, so its X becomes -9851 and its Z becomes -4319, moving it on
                // both axes in the same frame.
                if (camera.Position.Z >= -4500 && camera.Position.Z <= -4319 && camera.Position.X >= -9719)
                    tempCameraPos.Z = -4319;
                // Within Z -4897..-3104, X is held at or below -3682. The next rule adds a Z
                // correction for the corner where Z is between -3200 and -3037.
                if (camera.Position.Z >= -4897 && camera.Position.Z <= -3104 && camera.Position.X >= -3682)
                    tempCameraPos.X = -3682;
                // Example: X -3000, Z -3100 matches both this rule and the one above it. X goes to
                // -3682 and Z goes to -3037.
                if (camera.Position.Z >= -3200 && camera.Position.Z <= -3037 && camera.Position.X >= -3613)
                    tempCameraPos.Z = -3037;
                // This is the floor on Z for level01. The braces around its body do not change
                // what it does.
                if (camera.Position.Z <= -15620)
                {
                    tempCameraPos.Z = -15620;
                }
                // CENTRE
                if (camera.Position.Z >= -9800 && camera.Position.Z <= -9504 && camera.Position.X >= -9696 && camera.Position.X <= -6967)
                    tempCameraPos.Z = -9504;
                // The CENTRE rules test the same Z bands over two separate X spans, -9696..-6967
                // and -3780..-1069. Each matching span snaps to the same Z. X values between -6967
                // and -3780 are not covered by any of the four rules.
                if (camera.Position.Z >= -9800 && camera.Position.Z <= -9504 && camera.Position.X >= -3780 && camera.Position.X <= -1069)
                    tempCameraPos.Z = -9504;
                // The lower band -11065..-10508 snaps down to its lower edge, while the upper band
                // -9800..-9504 snaps up to -9504. Inside the covered X spans, Z -10600 therefore
                // becomes -11065 and Z -9600 becomes -9504. Z values between -10508 and -9800 are
                // left as they are.
                if (camera.Position.Z >= -11065 && camera.Position.Z <= -10508 && camera.Position.X >= -9696 && camera.Position.X <= -6967)
                    tempCameraPos.Z = -11065;
                // This applies the lower band to the second X span, -3780..-1069, with the same
                // target of -11065.
                if (camera.Position.Z >= -11065 && camera.Position.Z <= -10508 && camera.Position.X >= -3780 && camera.Position.X <= -1069)
                    tempCameraPos.Z = -11065;
            }
            #endregion

            // level 00 collision
            #region Level00 boundaries
            if (currentGameState == GameState.LEVEL00)
            {
                // In level00, X is capped at 1083. The next two rules add a Z ceiling of 200 and a
                // Z floor of -13660.
                if (camera.Position.X >= 1083)
                    tempCameraPos.X = 1083;
                if (camera.Position.Z >= 200)
                    tempCameraPos.Z = 200;
                // Rules further down this block may assign Z or X again. Because each test reads
                // camera.Position, which has not changed yet, the last matching assignment is the
                // one written back.
                if (camera.Position.Z <= -13660)
                    tempCameraPos.Z = -13660;
                // top area
                if (camera.Position.Z <= -177 && camera.Position.X <= -17000 && camera.Position.X >= -18080)
                    tempCameraPos.X = -18080;
                // For Z at or above -11488, X in -2972..-1547 has its Z lowered to -11488. The
                // next two rules test narrower X ranges at the same Z threshold and push X
                // sideways instead.
                if (camera.Position.Z >= -11488 && camera.Position.X <= -1547 && camera.Position.X >= -2972)
                    tempCameraPos.Z = -11488;
                // Example: X -1600, Z -11000 matches this rule and the one above it, so it becomes
                // X -1460, Z -11488.
                if (camera.Position.Z >= -11488 && camera.Position.X <= -1460 && camera.Position.X >= -1700)
                    tempCameraPos.X = -1460;
                // Example: X -2950, Z -11000 also lies inside -2972..-1547, so the rule two above
                // sets Z -11488 and this rule sets X -3052.
                if (camera.Position.Z >= -11488 && camera.Position.X <= -2900 && camera.Position.X >= -3052)
                    tempCameraPos.X = -3052;
                // bottom area
                if (camera.Position.Z >= -9069 && camera.Position.Z <= -8500 && camera.Position.X >= -10346 && camera.Position.X <= -7633)
                    tempCameraPos.Z = -9069;
                // For X -10346..-7633, the band Z -9069..-8500 snaps down to -9069 and the band
                // -5000..-4802 snaps up to -4802. Inside that X span, only Z between -8500 and
                // -5000 is left to the two X rules that follow.
                if (camera.Position.Z >= -5000 && camera.Position.Z <= -4802 && camera.Position.X >= -10346 && camera.Position.X <= -7633)
                    tempCameraPos.Z = -4802;
                // Within Z -8951..-4934, X in -7600..-7495 is pushed to -7495. For example, X
                // -7550, Z -7000 becomes X -7495 and keeps its Z.
                if (camera.Position.Z >= -8951 && camera.Position.Z <= -4934 && camera.Position.X >= -7600 && camera.Position.X <= -7495)
                    tempCameraPos.X = -7495;
                // Example: X -10200, Z -6000 becomes X -10450. A camera at X -9000, Z -6000
                // matches none of the four bottom-area rules and is not moved by them.
                if (camera.Position.Z >= -8951 && camera.Position.Z <= -4934 && camera.Position.X >= -10450 && camera.Position.X <= -10000)
                    tempCameraPos.X = -10450;
                if (camera.Position.Z >= 424 && camera.Position.X <= -2901)
                    tempCameraPos.Z = 424;
                // wall to left of flag
                if (camera.Position.Z <= -275 && camera.Position.X >= -15500 && camera.Position.X <= -15103)
                    tempCameraPos.X = -15103;
                // For Z at or below -275, X in -15500..-15103 goes to -15103 (the rule above) and
                // X in -18152..-18000 goes to -18152. Example: X -18100, Z -1000 lies outside the
                // -18080..-17000 and -19000..-18115 ranges of the neighbouring rules, so it simply
                // ends at -18152.
                if (camera.Position.Z <= -275 && camera.Position.X >= -18152 && camera.Position.X <= -18000)
                    tempCameraPos.X = -18152;
                // Z between -406 and -177, with X in -17993..-14612, is raised to -177.
                if (camera.Position.Z <= -177 && camera.Position.Z >= -406 && camera.Position.X >= -17993 && camera.Position.X <= -14612)
                    tempCameraPos.Z = -177;
                // wall to right of flag -z
                if (camera.Position.Z >= -13070 && camera.Position.X >= -19020 && camera.Position.X <= -18962)
                    tempCameraPos.X = -18962;
                // For Z at or above -13070, X in -19235..-19050 snaps to -19235, and X in
                // -19020..-18962 snaps to -18962 in the rule above.
                if (camera.Position.Z >= -13070 && camera.Position.X >= -19235 && camera.Position.X <= -19050)
                    tempCameraPos.X = -19235;
                // wall to right of flag -x
                if (camera.Position.Z <= -12221 && camera.Position.X >= 628)
                    tempCameraPos.Z = -12221;
                // This rule and the one above share one condition and together put any camera with
                // Z at or below -12221 and X at or above 628 exactly at X 628, Z -12221. Example:
                // X 1200, Z -13000 first gets X 1083 from the level's X cap, then X 628 here, and
                // the later value is the one kept.
                if (camera.Position.Z <= -12221 && camera.Position.X >= 628)
                    tempCameraPos.X = 628;
                // wall far right
                if (camera.Position.Z <= -659 && camera.Position.X <= -18115 && camera.Position.X >= -19000)
                    tempCameraPos.X = -18115;
                // This is the floor on X for level00. It has no Z condition.
                if (camera.Position.X <= -21387)
                    tempCameraPos.X = -21387;
            }
            #endregion

            #region Level02 boundaries
            // Each level block runs only when currentGameState equals its own GameState member.
            // The method never changes currentGameState, so the camera and all four tanks use the
            // same level's rules in one call.
            if (currentGameState == GameState.LEVEL02)
            {
                // In level02, Z is capped at 600 and X has a floor of -2800.
                if (camera.Position.Z >= 600)
                    tempCameraPos.Z = 600;
                if (camera.Position.X <= -2800)
                    tempCameraPos.X = -2800;

                //top
                if (camera.Position.Z >= -3000 && camera.Position.Z <= -2148 && camera.Position.X <= 1562)
                    tempCameraPos.Z = -2148;
                // For X at or above 2977, Z in -2000..-1946 is pushed to -1946. The rule above
                // pushes Z in -3000..-2148 up to -2148 for X at or below 1562.
                if (camera.Position.Z >= -2000 && camera.Position.Z <= -1946 && camera.Position.X >= 2977)
                    tempCameraPos.Z = -1946;

                // This rule and the next split one vertical wall into two bands over Z
                // -10165..-2227. X in 2830..3500 snaps to 2830, and X in 4000..5767 snaps to 5767.
                // For example, X 3200 becomes 2830 and X 4500 becomes 5767. X between 3500 and
                // 4000 meets neither rule.
                if (camera.Position.Z >= -10165 && camera.Position.Z <= -2227 && camera.Position.X >= 2830 && camera.Position.X <= 3500)
                    tempCameraPos.X = 2830;
                if (camera.Position.Z >= -10165 && camera.Position.Z <= -2227 && camera.Position.X >= 4000 && camera.Position.X <= 5767)
                    tempCameraPos.X = 5767;

                // X in 2952..5664 with Z in -10222..-10000 is lowered to -10222.
                if (camera.Position.Z >= -10222 && camera.Position.Z <= -10000 && camera.Position.X >= 2952 && camera.Position.X <= 5664)
                    tempCameraPos.Z = -10222;
                // For X at or below 1533, Z in -10250..-10000 is lowered to -10250.
                if (camera.Position.Z >= -10250 && camera.Position.Z <= -10000 && camera.Position.X <= 1533)
                    tempCameraPos.Z = -10250;
                // Example: X 1000, Z -10050 matches both this rule and the one above it. Z becomes
                // -10250 and X becomes 1722.
                if (camera.Position.Z >= -10100 && camera.Position.Z <= -2295 && camera.Position.X <= 1722)
                    tempCameraPos.X = 1722;

                // For X at or below 7754, this rule and the next act as two thin Z bands. Z in
                // -12220..-12150 goes to -12220, and Z in -12100..-12045 goes to -12045. Z between
                // -12150 and -12100 is untouched.
                if (camera.Position.Z >= -12220 && camera.Position.Z <= -12150 && camera.Position.X <= 7754)
                    tempCameraPos.Z = -12220;
                if (camera.Position.Z >= -12100 && camera.Position.Z <= -12045 && camera.Position.X <= 7754)
                    tempCameraPos.Z = -12045;

                // Within Z -12122..-4661, X in 7652..7720 snaps to 7652 and X in 7750..7810 snaps
                // to 7810. For example, X 7700 becomes 7652 and X 7760 becomes 7810.
                if (camera.Position.Z >= -12122 && camera.Position.Z <= -4661 && camera.Position.X >= 7652 && camera.Position.X <= 7720)
                    tempCameraPos.X = 7652;
                if (camera.Position.Z >= -12122 && camera.Position.Z <= -4661 && camera.Position.X >= 7750 && camera.Position.X <= 7810)
                    tempCameraPos.X = 7810;

                // For X in 7755..12264, Z in -5000..-4676 goes up to -4676. The next rule sends Z
                // in -7546..-7000 down to -7546.
                if (camera.Position.Z >= -5000 && camera.Position.Z <= -4676 && camera.Position.X >= 7755 && camera.Position.X <= 12264)
                    tempCameraPos.Z = -4676;
                if (camera.Position.Z >= -7546 && camera.Position.Z <= -7000 && camera.Position.X >= 7755 && camera.Position.X <= 12264)
                    tempCameraPos.Z = -7546;

                // Within Z -7471..-4745, X in 12000..12330 is pushed to 12330.
                if (camera.Position.Z >= -7471 && camera.Position.Z <= -4745 && camera.Position.X >= 12000 && camera.Position.X <= 12330)
                    tempCameraPos.X = 12330;

                // middle
                if (camera.Position.X >= 16232)
                    tempCameraPos.X = 16232;
                // For X at or above 5480, Z in -2519..-2400 is lowered to -2519.
                if (camera.Position.Z >= -2519 && camera.Position.Z <= -2400 && camera.Position.X >= 5480)
                    tempCameraPos.Z = -2519;

                // For X at or above 1352, Z in -15300..-15151 is raised to -15151.
                if (camera.Position.Z >= -15300 && camera.Position.Z <= -15151 && camera.Position.X >= 1352)
                    tempCameraPos.Z = -15151;
                // Within Z -21979..-15279, X in 1262..1400 is moved to 1262.
                if (camera.Position.Z >= -21979 && camera.Position.Z <= -15279 && camera.Position.X >= 1262 && camera.Position.X <= 1400)
                    tempCameraPos.X = 1262;

                // For X in -1096..1373, Z in -22000..-21859 is raised to -21859.
                if (camera.Position.Z >= -22000 && camera.Position.Z <= -21859 && camera.Position.X >= -1096 && camera.Position.X <= 1373)
                    tempCameraPos.Z = -21859;
                // Within Z -24828..-21985, X in -1151..-800 goes to -1151.
                if (camera.Position.Z >= -24828 && camera.Position.Z <= -21985 && camera.Position.X >= -1151 && camera.Position.X <= -800)
                    tempCameraPos.X = -1151;
                // This is the floor on Z for level02.
                if (camera.Position.Z <= -27566)
                    tempCameraPos.Z = -27566;

                // For X in -1024..13897, Z in -24863..-24600 is lowered to -24863.
                if (camera.Position.Z >= -24863 && camera.Position.Z <= -24600 && camera.Position.X >= -1024 && camera.Position.X <= 13897)
                    tempCameraPos.Z = -24863;
                // Within Z -24759..-20402, X in 13500..14058 is pushed to 14058.
                if (camera.Position.Z >= -24759 && camera.Position.Z <= -20402 && camera.Position.X >= 13500 && camera.Position.X <= 14058)
                    tempCameraPos.X = 14058;

                // This caps X at 16070 with no Z condition.
                if (camera.Position.X >= 16070)
                    tempCameraPos.X = 16070;

                // For X in 3781..13941, Z in -20500..-20259 goes up to -20259.
                if (camera.Position.Z >= -20500 && camera.Position.Z <= -20259 && camera.Position.X >= 3781 && camera.Position.X <= 13941)
                    tempCameraPos.Z = -20259;

                // For X at or above 3781, Z in -17218..-17000 goes down to -17218.
                if (camera.Position.Z >= -17218 && camera.Position.Z <= -17000 && camera.Position.X >= 3781)
                    tempCameraPos.Z = -17218;

                // Within Z -20831..-16634, X in 4000..4306 is pushed to 4306.
                if (camera.Position.Z >= -20831 && camera.Position.Z <= -16634 && camera.Position.X >= 4000 && camera.Position.X <= 4306)
                    tempCameraPos.X = 4306;
            }
            #endregion

            #region Level03 boundaries
            // Level03 camera limits start here. As in the other levels, each rule is a rectangle
            // test on the original position that snaps one axis to a fixed value.
            if (currentGameState == GameState.LEVEL03)
            {
                // For Z at or above -2304, X has a floor of -914. Example: X -1500, Z -1000 also
                // matches the Z rule further down, so it ends at X -914, Z -2466.
                if (camera.Position.Z >= -2304 && camera.Position.X <= -914)
                    tempCameraPos.X = -914;
                if (camera.Position.Z >= 1700)
                    tempCameraPos.Z = 1700;

                // For X at or below -1074 and Z at or above -2466, Z is lowered to -2466.
                if (camera.Position.Z >= -2466 && camera.Position.X <= -1074)
                    tempCameraPos.Z = -2466;
                // With Z at or above -2301, X in 711..1000 goes to 711. The next rule lowers Z to
                // -2491 for X at or above 968.
                if (camera.Position.Z >= -2301 && camera.Position.X >= 711 && camera.Position.X <= 1000)
                    tempCameraPos.X = 711;
                if (camera.Position.Z >= -2491 && camera.Position.X >= 968)
                    tempCameraPos.Z = -2491;
                // For X at or below 7857, Z in -4000..-3841 goes up to -3841.
                if (camera.Position.Z >= -4000 && camera.Position.Z <= -3841 && camera.Position.X <= 7857)
                    tempCameraPos.Z = -3841;
                // This caps X at 16039 for the whole level.
                if (camera.Position.X >= 16039)
                    tempCameraPos.X = 16039;
                // For X at or below 7857, Z in -5642..-5000 goes down to -5642.
                if (camera.Position.Z >= -5642 && camera.Position.Z <= -5000 && camera.Position.X <= 7857)
                    tempCameraPos.Z = -5642;
                // Within Z -5504..-3948, X at or below 5195 is raised to 5195.
                if (camera.Position.Z >= -5504 && camera.Position.Z <= -3948 && camera.Position.X <= 5195)
                    tempCameraPos.X = 5195;

                // This is the floor on Z for level03.
                if (camera.Position.Z <= -27253)
                    tempCameraPos.Z = -27253;

                // This is the floor on X for level03.
                if (camera.Position.X <= -2581)
                    tempCameraPos.X = -2581;

                // Within Z -22949..-21538, X in -825..-700 snaps to -825. The next rule sends X in
                // 1500..2187 to 2187.
                if (camera.Position.Z >= -22949 && camera.Position.Z <= -21538 && camera.Position.X <= -700 && camera.Position.X >= -825)
                    tempCameraPos.X = -825;
                if (camera.Position.Z >= -22949 && camera.Position.Z <= -21538 && camera.Position.X <= 2187 && camera.Position.X >= 1500)
                    tempCameraPos.X = 2187;

                // For X in -653..2054, Z in -22000..-21406 goes up to -21406, and Z in
                // -23117..-22800 goes down to -23117.
                if (camera.Position.Z >= -22000 && camera.Position.Z <= -21406 && camera.Position.X <= 2054 && camera.Position.X >= -653)
                    tempCameraPos.Z = -21406;
                if (camera.Position.Z >= -23117 && camera.Position.Z <= -22800 && camera.Position.X <= 2054 && camera.Position.X >= -653)
                    tempCameraPos.Z = -23117;
                if (camera.Position.Z >= -23117 && camera.Position.Z <= -22800 && camera.Position.X <= 2054 && camera.Position.X >= -653)
                    tempCameraPos.Z = -23117;

                // Within Z -23759..-21065, X in 8679..9000 goes to 8679. The next rule sends X in
                // 12500..13218 to 13218.
                if (camera.Position.Z >= -23759 && camera.Position.Z <= -21065 && camera.Position.X <= 9000 && camera.Position.X >= 8679)
                    tempCameraPos.X = 8679;
                if (camera.Position.Z >= -23759 && camera.Position.Z <= -21065 && camera.Position.X <= 13218 && camera.Position.X >= 12500)
                    tempCameraPos.X = 13218;

                if (camera.Position.Z >= -21008 && camera.Position.Z <= -20790 && camera.Position.X <= 13066 && camera.Position.X >= 8879)
                    tempCameraPos.Z = -20796;
                // For X in 8879..13066, Z in -29925..-29000 is lowered to -29925.
                if (camera.Position.Z >= -29925 && camera.Position.Z <= -29000 && camera.Position.X <= 13066 && camera.Position.X >= 8879)
                    tempCameraPos.Z = -29925;

                // For X in 5810..8527, Z in -18031..-17500 goes down to -18031. The next rule
                // sends Z in -17000..-16215 up to -16215.
                if (camera.Position.Z >= -18031 && camera.Position.Z <= -17500 && camera.Position.X <= 8527 && camera.Position.X >= 5810)
                    tempCameraPos.Z = -18031;
                if (camera.Position.Z >= -17000 && camera.Position.Z <= -16215 && camera.Position.X <= 8527 && camera.Position.X >= 5810)
                    tempCameraPos.Z = -16215;

                // Within Z -17849..-16449, X in 5656..6000 is moved to 5656.
                if (camera.Position.Z >= -17849 && camera.Position.Z <= -16449 && camera.Position.X <= 6000 && camera.Position.X >= 5656)
                    tempCameraPos.X = 5656;

                if (camera.Position.Z >= -23759 && camera.Position.Z <= -21065 && camera.Position.X <= 9000 && camera.Position.X >= 8679)
                    tempCameraPos.X = 8679;

                // For X in -458..2260, Z in -14898..-14400 goes down to -14898. The next rule
                // sends Z in -13600..-13205 up to -13205.
                if (camera.Position.Z >= -14898 && camera.Position.Z <= -14400 && camera.Position.X <= 2260 && camera.Position.X >= -458)
                    tempCameraPos.Z = -14898;
                if (camera.Position.Z >= -13600 && camera.Position.Z <= -13205 && camera.Position.X <= 2260 && camera.Position.X >= -458)
                    tempCameraPos.Z = -13205;

                // Within Z -14739..-13364, X in -645..-200 goes to -645. The next rule sends X in
                // 2000..2417 to 2417.
                if (camera.Position.Z >= -14739 && camera.Position.Z <= -13364 && camera.Position.X <= -200 && camera.Position.X >= -645)
                    tempCameraPos.X = -645;
                if (camera.Position.Z >= -14739 && camera.Position.Z <= -13364 && camera.Position.X <= 2417 && camera.Position.X >= 2000)
                    tempCameraPos.X = 2417;

                // Within Z -11998..-10936, X in 12129..12500 goes to 12129. The next rule sends X
                // in 15000..15274 to 15274.
                if (camera.Position.Z >= -11998 && camera.Position.Z <= -10936 && camera.Position.X <= 12500 && camera.Position.X >= 12129)
                    tempCameraPos.X = 12129;
                if (camera.Position.Z >= -11998 && camera.Position.Z <= -10936 && camera.Position.X <= 15274 && camera.Position.X >= 15000)
                    tempCameraPos.X = 15274;

                // For X in 12384..15106, Z in -12109..-11500 goes down to -12109. The next rule
                // sends Z in -10800..-10506 up to -10506.
                if (camera.Position.Z >= -12109 && camera.Position.Z <= -11500 && camera.Position.X <= 15106 && camera.Position.X >= 12384)
                    tempCameraPos.Z = -12109;
                if (camera.Position.Z >= -10800 && camera.Position.Z <= -10506 && camera.Position.X <= 15106 && camera.Position.X >= 12384)
                    tempCameraPos.Z = -10506;

                // For X in 8874..13026, Z in -23932..-23000 is lowered to -23932.
                if (camera.Position.Z >= -23932 && camera.Position.Z <= -23000 && camera.Position.X <= 13026 && camera.Position.X >= 8874)
                    tempCameraPos.Z = -23932;
            }
            #endregion

            #region Level04 boundaries
            // Level04 camera limits are mostly mirrored pairs: the same Z band tested once for low
            // X and once for high X.
            if (currentGameState == GameState.LEVEL04)
            {
                // This caps Z at 1840 for the whole level.
                if (camera.Position.Z >= 1840)
                    tempCameraPos.Z = 1840;

                // Z in -1400..-1172 is raised to -1172 when X is at or below -1373 or, in the next
                // rule, at or above 181. X between -1373 and 181 is left open.
                if (camera.Position.Z >= -1400 && camera.Position.Z <= -1172 && camera.Position.X <= -1373)
                    tempCameraPos.Z = -1172;
                if (camera.Position.Z >= -1400 && camera.Position.Z <= -1172 && camera.Position.X >= 181)
                    tempCameraPos.Z = -1172;

                // Within Z -4200..-1456, this rule and the next hold X between -1314 and 133.
                // Example: X 1000, Z -3000 becomes X 133. X 500, Z -1300 is outside this Z band,
                // so it only gets Z -1172 from the rule above.
                if (camera.Position.Z >= -4200 && camera.Position.Z <= -1456 && camera.Position.X >= 133)
                    tempCameraPos.X = 133;
                if (camera.Position.Z >= -4200 && camera.Position.Z <= -1456 && camera.Position.X <= -1314)
                    tempCameraPos.X = -1314;

                // Z in -4205..-4000 is lowered to -4205 when X is at or below -1389 or, in the
                // next rule, at or above 229.
                if (camera.Position.Z >= -4205 && camera.Position.Z <= -4000 && camera.Position.X <= -1389)
                    tempCameraPos.Z = -4205;
                if (camera.Position.Z >= -4205 && camera.Position.Z <= -4000 && camera.Position.X >= 229)
                    tempCameraPos.Z = -4205;

                // This caps X at 3547 for the whole level.
                if (camera.Position.X >= 3547)
                    tempCameraPos.X = 3547;

                // This is the floor on X for level04.
                if (camera.Position.X <= -12360)
                    tempCameraPos.X = -12360;

                // Z in -13500..-12900 is raised to -12900 when X is at or below -10280 or, in the
                // next rule, at or above -8821.
                if (camera.Position.Z >= -13500 && camera.Position.Z <= -12900 && camera.Position.X <= -10280)
                    tempCameraPos.Z = -12900;
                if (camera.Position.Z >= -13500 && camera.Position.Z <= -12900 && camera.Position.X >= -8821)
                    tempCameraPos.Z = -12900;

                // Within Z -15806..-13088, this rule and the next hold X between -10208 and -8930.
                if (camera.Position.Z >= -15806 && camera.Position.Z <= -13088 && camera.Position.X >= -8930)
                    tempCameraPos.X = -8930;
                if (camera.Position.Z >= -15806 && camera.Position.Z <= -13088 && camera.Position.X <= -10208)
                    tempCameraPos.X = -10208;

                // Z in -16035..-15500 is lowered to -16035 when X is at or below -10248 or, in the
                // next rule, at or above -8823.
                if (camera.Position.Z >= -16035 && camera.Position.Z <= -15500 && camera.Position.X <= -10248)
                    tempCameraPos.Z = -16035;
                if (camera.Position.Z >= -16035 && camera.Position.Z <= -15500 && camera.Position.X >= -8823)
                    tempCameraPos.Z = -16035;

                // This is the floor on Z for level04.
                if (camera.Position.Z <= -17638)
                    tempCameraPos.Z = -17638;
            }
            #endregion

            #region Level05 boundaries
            if (currentGameState == GameState.LEVEL05)
            {
                // In level05, Z is capped at 970.
                if (camera.Position.Z >= 970)
                    tempCameraPos.Z = 970;

                // Within Z -2534..473, X in 3744..4000 goes to 3744. The next rule sends X in
                // 6000..7290 to 7290.
                if (camera.Position.Z >= -2534 && camera.Position.Z <= 473 && camera.Position.X >= 3744 && camera.Position.X <= 4000)
                    tempCameraPos.X = 3744;
                if (camera.Position.Z >= -2534 && camera.Position.Z <= 473 && camera.Position.X >= 6000 && camera.Position.X <= 7290)
                    tempCameraPos.X = 7290;

                // For X in 3837..6945, Z in -2791..-2000 goes down to -2791. The next rule sends Z
                // in 0..675 up to 675.
                if (camera.Position.Z >= -2791 && camera.Position.Z <= -2000 && camera.Position.X >= 3837 && camera.Position.X <= 6945)
                    tempCameraPos.Z = -2791;
                if (camera.Position.Z >= 0 && camera.Position.Z <= 675 && camera.Position.X >= 3837 && camera.Position.X <= 6945)
                    tempCameraPos.Z = 675;

                // This caps X at 9665 for the whole level.
                if (camera.Position.X >= 9665)
                    tempCameraPos.X = 9665;

                // For X at or above 7400, Z in -5500..-5031 is raised to -5031. Example: X 8000, Z
                // -5200 becomes Z -5031. Its Z lies above -5440, so the X rule two lines down does
                // not apply.
                if (camera.Position.Z >= -5500 && camera.Position.Z <= -5031 && camera.Position.X >= 7400)
                    tempCameraPos.Z = -5031;
                // For X at or above 7400, Z in -9626..-9000 is lowered to -9626.
                if (camera.Position.Z >= -9626 && camera.Position.Z <= -9000 && camera.Position.X >= 7400)
                    tempCameraPos.Z = -9626;
                // Within Z -9445..-5440, X at or above 7256 is held at 7256.
                if (camera.Position.Z >= -9445 && camera.Position.Z <= -5440 && camera.Position.X >= 7256)
                    tempCameraPos.X = 7256;

                if (camera.Position.Z <= -13822 && camera.Position.X >= -2837 && camera.Position.X >= -2289)
                    tempCameraPos.Z = -13822;

                if (camera.Position.Z <= -13822 && camera.Position.X <= -2837 && camera.Position.X <= -2289)
                    tempCameraPos.Z = -13822;
                // This is the floor on X for level05.
                if (camera.Position.X <= -2837)
                    tempCameraPos.X = -2837;
                // For Z at or below -13960, X in -2312..-2000 is moved to -2312.
                if (camera.Position.Z <= -13960 && camera.Position.X >= -2312 && camera.Position.X <= -2000)
                    tempCameraPos.X = -2312;
                // This is the floor on Z for level05.
                if (camera.Position.Z <= -17510)
                    tempCameraPos.Z = -17510;

                // For X at or below -176, Z in -9541..-7919 goes down to -9541. The next rule
                // sends Z in -6500..-5097 up to -5097.
                if (camera.Position.Z >= -9541 && camera.Position.Z <= -7919 && camera.Position.X <= -176)
                    tempCameraPos.Z = -9541;
                if (camera.Position.Z >= -6500 && camera.Position.Z <= -5097 && camera.Position.X <= -176)
                    tempCameraPos.Z = -5097;
                // Within Z -9348..-5247, X at or below -44 is raised to -44.
                if (camera.Position.Z >= -9348 && camera.Position.Z <= -5247 && camera.Position.X <= -44)
                    tempCameraPos.X = -44;
            }
            #endregion

            #region Level06 boundaries
            if (currentGameState == GameState.LEVEL06)
            {
                // In level06, Z is capped at 625.
                if (camera.Position.Z >= 625)
                    tempCameraPos.Z = 625;

                // For Z at or above -2704, four narrow X bands each snap to one edge: 192..260 to
                // 192, -250..-185 to -185, -690..-350 to -690, and 350..666 to 666. X values
                // between these bands are not moved.
                if (camera.Position.Z >= -2704 && camera.Position.X >= 192 && camera.Position.X <= 260)
                    tempCameraPos.X = 192;
                if (camera.Position.Z >= -2704 && camera.Position.X >= -250 && camera.Position.X <= -185)
                    tempCameraPos.X = -185;
                if (camera.Position.Z >= -2704 && camera.Position.X >= -690 && camera.Position.X <= -350)
                    tempCameraPos.X = -690;
                if (camera.Position.Z >= -2704 && camera.Position.X >= 350 && camera.Position.X <= 666)
                    tempCameraPos.X = 666;

                // This is the floor on X for level06.
                if (camera.Position.X <= -2864)
                    tempCameraPos.X = -2864;

                // For Z at or above -2704, X is capped at 6159. Example: X 7000, Z -2000 also
                // matches the next rule, so it ends at X 6159, Z -3065.
                if (camera.Position.Z >= -2704 && camera.Position.X >= 6159)
                    tempCameraPos.X = 6159;

                // For X at or above 6421, Z at or above -3065 is lowered to -3065.
                if (camera.Position.Z >= -3065 && camera.Position.X >= 6421)
                    tempCameraPos.Z = -3065;

                // This caps X at 9685 for the whole level.
                if (camera.Position.X >= 9685)
                    tempCameraPos.X = 9685;

                // This is the floor on Z for level06.
                if (camera.Position.Z <= -14875)
                    tempCameraPos.Z = -14875;
            }
            #endregion

            // This single write-back applies every camera correction at once. The Y component is
            // the one copied at the start, so height is never changed here.
            camera.Position = tempCameraPos;

            //first tank

            Vector3 tempTankPos = tankposition;
            #region boundary detection level system
            // level00 flag max bounds
            if (currentGameState == GameState.LEVEL00)
            {
                // Tank limits use their own numbers, separate from the camera's. For level00, X is
                // capped at -3400 and Z has a floor of -12500. Further down, an X floor of -14000
                // and a Z cap of 0 complete the outer rectangle.
                if (tankposition.X >= -3400)
                    tempTankPos.X = -3400;
                if (tankposition.Z <= -12500)
                    tempTankPos.Z = -12500;

                // For X in -10355..-7621, Z in -9136..-8500 goes down to -9136, and the next rule
                // sends Z in -8400..-4500 up to -4500.
                if (tankposition.X >= -10355 && tankposition.X <= -7621 &&
                    tankposition.Z >= -9136 && tankposition.Z <= -8500)
                    tempTankPos.Z = -9136;

                // Example: a tank at X -9000, Z -6000 gets Z -4500 here. It also lies in X
                // -11000..-8500 and Z -8962..-4805, so the next rule sets X -11000, and both axes
                // move.
                if (tankposition.X >= -10355 && tankposition.X <= -7621 &&
                    tankposition.Z >= -8400 && tankposition.Z <= -4500)
                    tempTankPos.Z = -4500;

                if (tankposition.X >= -11000 && tankposition.X <= -8500 &&
                    tankposition.Z >= -8962 && tankposition.Z <= -4805)
                    tempTankPos.X = -11000;

                // In the same Z band, X in -8450..-7300 goes to -7300. X between -8500 and -8450
                // falls in neither this rule nor the one above it.
                if (tankposition.X >= -8450 && tankposition.X <= -7300 &&
                    tankposition.Z >= -8962 && tankposition.Z <= -4805)
                    tempTankPos.X = -7300;

                // This is the floor on X for tanks in level00.
                if (tankposition.X <= -14000)
                    tempTankPos.X = -14000;

                // This caps Z at 0 for tanks in level00.
                if (tankposition.Z >= 0)
                    tempTankPos.Z = 0;
            }

            // level01 flag boundaries
            if (currentGameState == GameState.LEVEL01)
            {
                // For level01 tanks, Z is capped at -1695, X at 876, and X has a floor of -12385.
                if (tankposition.Z >= -1695)
                    tempTankPos.Z = -1695;
                if (tankposition.X >= 876)
                    tempTankPos.X = 876;
                if (tankposition.X <= -12385)
                    tempTankPos.X = -12385;
                // For X at or above -9686, this tighter Z cap runs after the -1695 cap. Example: X
                // 1000, Z -1000 ends at X 876, Z -5941, because this later assignment is the one
                // kept.
                if (tankposition.X >= -9686 && tankposition.Z >= -5941)
                    tempTankPos.Z = -5941;
                // This is the floor on Z for level01 tanks.
                if (tankposition.Z <= -9535)
                    tempTankPos.Z = -9535;

                // For X in -9669..-996, Z in -10985..-10300 goes down to -10985, and the next rule
                // sends Z in -10299..-9327 up to -9327.
                if (tankposition.X >= -9669 && tankposition.X <= -996 &&
                    tankposition.Z >= -10985 && tankposition.Z <= -10300)
                    tempTankPos.Z = -10985;

                if (tankposition.X >= -9669 && tankposition.X <= -996 &&
                    tankposition.Z >= -10299 && tankposition.Z <= -9327)
                    tempTankPos.Z = -9327;

                // Within Z -11071..-9488, X in -9962..-8000 goes to -9962, and the next rule sends
                // X in -2000..-825 to -825.
                if (tankposition.X >= -9962 && tankposition.X <= -8000 &&
                    tankposition.Z >= -11071 && tankposition.Z <= -9488)
                    tempTankPos.X = -9962;

                if (tankposition.X >= -2000 && tankposition.X <= -825 &&
                    tankposition.Z >= -11071 && tankposition.Z <= -9488)
                    tempTankPos.X = -825;
            }

            // level02 flag boundaries
            if (currentGameState == GameState.LEVEL02)
            {
                // For level02 tanks within Z -10112..-2317, X at or below -1709 is raised to
                // -1709.
                if (tankposition.X <= -1709 && tankposition.Z >= -10112 && tankposition.Z <= -2317)
                    tempTankPos.X = -1709;

                // Within the same Z range, X in 2771..2850 is moved to 2771.
                if (tankposition.X <= 2850 && tankposition.X >= 2771 &&
                    tankposition.Z >= -10112 && tankposition.Z <= -2317)
                    tempTankPos.X = 2771;

                // For X at or below 1547, Z in -10245..-10000 goes to -10245.
                if (tankposition.X <= 1547 && tankposition.Z >= -10245 && tankposition.Z <= -10000)
                    tempTankPos.Z = -10245;

                // For X in 2947..5680, Z in -10208..-10000 goes to -10208.
                if (tankposition.X <= 5680 && tankposition.X >= 2947 && tankposition.Z >= -10208 && tankposition.Z <= -10000)
                    tempTankPos.Z = -10208;

                // For X at or below 7736, Z in -11980..-11921 is raised to -11921.
                if (tankposition.X <= 7736 && tankposition.Z >= -11980 && tankposition.Z <= -11921)
                    tempTankPos.Z = -11921;

                // Within Z -12129..-4679, X in 7629..7800 is moved to 7629.
                if (tankposition.X >= 7629 && tankposition.X <= 7800 &&
                    tankposition.Z >= -12129 && tankposition.Z <= -4679)
                    tempTankPos.X = 7629;

                // Within Z -10000..-2285, X in 5700..5850 is moved to 5850.
                if (tankposition.X <= 5850 && tankposition.X >= 5700 &&
                    tankposition.Z >= -10000 && tankposition.Z <= -2285)
                    tempTankPos.X = 5850;

                // For X at or above 5671, Z is capped at -2425.
                if (tankposition.X >= 5671 && tankposition.Z >= -2425)
                    tempTankPos.Z = -2425;

                // For X at or above 7761, Z in -4600..-4531 is raised to -4531.
                if (tankposition.X >= 7761 && tankposition.Z >= -4600 && tankposition.Z <= -4531)
                    tempTankPos.Z = -4531;

                // This caps X at 15500 for level02 tanks.
                if (tankposition.X >= 15500)
                    tempTankPos.X = 15500;

                // For X at or below 7755, Z in -12365..-12300 is lowered to -12365.
                if (tankposition.X <= 7755 && tankposition.Z >= -12365 && tankposition.Z <= -12300)
                    tempTankPos.Z = -12365;

                // For X at or above 1354, Z in -15200..-15071 is raised to -15071.
                if (tankposition.X >= 1354 && tankposition.Z >= -15200 && tankposition.Z <= -15071)
                    tempTankPos.Z = -15071;

                // Within Z -22134..-15272, X in 1226..1300 is moved to 1226.
                if (tankposition.X <= 1300 && tankposition.X >= 1226 &&
                    tankposition.Z >= -22134 && tankposition.Z <= -15272)
                    tempTankPos.X = 1226;

                // For X at or above -1049, Z in -24968..-24800 is lowered to -24968.
                if (tankposition.X >= -1049 && tankposition.Z >= -24968 && tankposition.Z <= -24800)
                    tempTankPos.Z = -24968;
            }

            // level03 flag boundaries
            if (currentGameState == GameState.LEVEL03)
            {
                // For level03 tanks, X is capped at 16185 and the next rules add an X floor of
                // -1000, a Z floor of -20500 and a Z cap of -7000.
                if (tankposition.X >= 16185)
                    tempTankPos.X = 16185;
                if (tankposition.X <= -1000)
                    tempTankPos.X = -1000;
                if (tankposition.Z <= -20500)
                    tempTankPos.Z = -20500;
                if (tankposition.Z >= -7000)
                    tempTankPos.Z = -7000;

                // Unlike most rules, each inner level03 tank box sends Z to a fixed value past the
                // box's upper Z edge rather than to the edge itself. Example: X 13000, Z -11000
                // becomes Z -9000, which is still inside the outer Z limits.
                if (tankposition.X >= 12367 && tankposition.X <= 15058 &&
                    tankposition.Z >= -11927 && tankposition.Z <= -10563)
                    tempTankPos.Z = -9000;

                // A tank in X 5813..8497, Z -17682..-16408 is moved to Z -16000.
                if (tankposition.X >= 5813 && tankposition.X <= 8497 &&
                    tankposition.Z >= -17682 && tankposition.Z <= -16408)
                    tempTankPos.Z = -16000;

                // A tank in X -485..2465, Z -14668..-13297 is moved to Z -13000.
                if (tankposition.X >= -485 && tankposition.X <= 2465 &&
                    tankposition.Z >= -14668 && tankposition.Z <= -13297)
                    tempTankPos.Z = -13000;

                // A tank in X -658..2000, Z -22945..-21534 is moved to Z -21000. For example, X
                // 1000, Z -22000 becomes Z -21000.
                if (tankposition.X >= -658 && tankposition.X <= 2000 &&
                    tankposition.Z >= -22945 && tankposition.Z <= -21534)
                    tempTankPos.Z = -21000;

                // A second box, X 8884..13050, Z -23742..-21027, sends Z to the same -21000.
                if (tankposition.X >= 8884 && tankposition.X <= 13050 &&
                    tankposition.Z >= -23742 && tankposition.Z <= -21027)
                    tempTankPos.Z = -21000;
            }
            // level04 flag boundaries
            if (currentGameState == GameState.LEVEL04)
            {
                // Level04 tanks are kept in a plain rectangle: X from -11079 to 2737 and Z from
                // -12300 to -4651. Example: X 3000, Z -13000 becomes X 2737, Z -12300.
                if (tankposition.X >= 2737)
                    tempTankPos.X = 2737;
                if (tankposition.X <= -11079)
                    tempTankPos.X = -11079;
                if (tankposition.Z >= -4651)
                    tempTankPos.Z = -4651;
                if (tankposition.Z <= -12300)
                    tempTankPos.Z = -12300;
            }
            // level05 flag boundaries
            if (currentGameState == GameState.LEVEL05)
            {
                // Level05 tanks are kept in a rectangle of X 120..7000 and Z -14000..-3600.
                if (tankposition.X >= 7000)
                    tempTankPos.X = 7000;
                if (tankposition.X <= 120)
                    tempTankPos.X = 120;
                if (tankposition.Z >= -3600)
                    tempTankPos.Z = -3600;
                if (tankposition.Z <= -14000)
                    tempTankPos.Z = -14000;
            }
            // level06 flag boundaries
            if (currentGameState == GameState.LEVEL06)
            {
                // Level06 tanks are kept in a rectangle of X -2696..9500 and Z -14700..-2900.
                if (tankposition.X >= 9500)
                    tempTankPos.X = 9500;
                if (tankposition.X <= -2696)
                    tempTankPos.X = -2696;
                if (tankposition.Z >= -2900)
                    tempTankPos.Z = -2900;
                if (tankposition.Z <= -14700)
                    tempTankPos.Z = -14700;
            }
            #endregion

            // This writes the first tank's corrections back in one assignment, leaving its Y
            // unchanged.
            tankposition = tempTankPos;

            //2nd tank
            Vector3 tempTankPos1 = tankposition1;
            #region boundary detection level system
            // level00 flag max bounds
            if (currentGameState == GameState.LEVEL00)
            {
                // tankposition1 gets the same level00 limits through its own copy. Each tank
                // section repeats its numbers, so changing a limit for one tank leaves the others
                // unchanged unless every section is edited. Example: X -2000, Z 500 becomes X
                // -3400, Z 0.
                if (tankposition1.X >= -3400)
                    tempTankPos1.X = -3400;
                if (tankposition1.Z <= -12500)
                    tempTankPos1.Z = -12500;

                // The same split-band pair as for the first tank: Z -9136..-8500 goes to -9136 and
                // Z -8400..-4500 goes to -4500 inside X -10355..-7621.
                if (tankposition1.X >= -10355 && tankposition1.X <= -7621 &&
                    tankposition1.Z >= -9136 && tankposition1.Z <= -8500)
                    tempTankPos1.Z = -9136;

                if (tankposition1.X >= -10355 && tankposition1.X <= -7621 &&
                    tankposition1.Z >= -8400 && tankposition1.Z <= -4500)
                    tempTankPos1.Z = -4500;

                if (tankposition1.X >= -11000 && tankposition1.X <= -8500 &&
                    tankposition1.Z >= -8962 && tankposition1.Z <= -4805)
                    tempTankPos1.X = -11000;

                if (tankposition1.X >= -8450 && tankposition1.X <= -7300 &&
                    tankposition1.Z >= -8962 && tankposition1.Z <= -4805)
                    tempTankPos1.X = -7300;

                if (tankposition1.X <= -14000)
                    tempTankPos1.X = -14000;

                if (tankposition1.Z >= 0)
                    tempTankPos1.Z = 0;
            }

            // level01 flag boundaries
            if (currentGameState == GameState.LEVEL01)
            {
                // For the second tank in level01, example X 1000, Z -1000 matches the -1695 cap
                // and then the -5941 cap below. It ends at X 876, Z -5941.
                if (tankposition1.Z >= -1695)
                    tempTankPos1.Z = -1695;
                if (tankposition1.X >= 876)
                    tempTankPos1.X = 876;
                if (tankposition1.X <= -12385)
                    tempTankPos1.X = -12385;
                if (tankposition1.X >= -9686 && tankposition1.Z >= -5941)
                    tempTankPos1.Z = -5941;
                if (tankposition1.Z <= -9535)
                    tempTankPos1.Z = -9535;

                if (tankposition1.X >= -9669 && tankposition1.X <= -996 &&
                    tankposition1.Z >= -10985 && tankposition1.Z <= -10300)
                    tempTankPos1.Z = -10985;

                if (tankposition1.X >= -9669 && tankposition1.X <= -996 &&
                    tankposition1.Z >= -10299 && tankposition1.Z <= -9327)
                    tempTankPos1.Z = -9327;

                if (tankposition1.X >= -9962 && tankposition1.X <= -8000 &&
                    tankposition1.Z >= -11071 && tankposition1.Z <= -9488)
                    tempTankPos1.X = -9962;

                if (tankposition1.X >= -2000 && tankposition1.X <= -825 &&
                    tankposition1.Z >= -11071 && tankposition1.Z <= -9488)
                    tempTankPos1.X = -825;
            }

            // level02 flag boundaries
            if (currentGameState == GameState.LEVEL02)
            {
                // The second tank uses the same level02 rules. Example: X 2800, Z -5000 matches
                // only the 2771..2850 band and becomes X 2771.
                if (tankposition1.X <= -1709 && tankposition1.Z >= -10112 && tankposition1.Z <= -2317)
                    tempTankPos1.X = -1709;

                if (tankposition1.X <= 2850 && tankposition1.X >= 2771 &&
                    tankposition1.Z >= -10112 && tankposition1.Z <= -2317)
                    tempTankPos1.X = 2771;

                if (tankposition1.X <= 1547 && tankposition1.Z >= -10245 && tankposition1.Z <= -10000)
                    tempTankPos1.Z = -10245;

                if (tankposition1.X <= 5680 && tankposition1.X >= 2947 && tankposition1.Z >= -10208 && tankposition1.Z <= -10000)
                    tempTankPos1.Z = -10208;

                if (tankposition1.X <= 7736 && tankposition1.Z >= -11980 && tankposition1.Z <= -11921)
                    tempTankPos1.Z = -11921;

                if (tankposition1.X >= 7629 && tankposition1.X <= 7800 &&
                    tankposition1.Z >= -12129 && tankposition1.Z <= -4679)
                    tempTankPos1.X = 7629;

                if (tankposition1.X <= 5850 && tankposition1.X >= 5700 &&
                    tankposition1.Z >= -10000 && tankposition1.Z <= -2285)
                    tempTankPos1.X = 5850;

                if (tankposition1.X >= 5671 && tankposition1.Z >= -2425)
                    tempTankPos1.Z = -2425;

                if (tankposition1.X >= 7761 && tankposition1.Z >= -4600 && tankposition1.Z <= -4531)
                    tempTankPos1.Z = -4531;

                if (tankposition1.X >= 15500)
                    tempTankPos1.X = 15500;

                if (tankposition1.X <= 7755 && tankposition1.Z >= -12365 && tankposition1.Z <= -12300)
                    tempTankPos1.Z = -12365;

                if (tankposition1.X >= 1354 && tankposition1.Z >= -15200 && tankposition1.Z <= -15071)
                    tempTankPos1.Z = -15071;

                if (tankposition1.X <= 1300 && tankposition1.X >= 1226 &&
                    tankposition1.Z >= -22134 && tankposition1.Z <= -15272)
                    tempTankPos1.X = 1226;

                if (tankposition1.X >= -1049 && tankposition1.Z >= -24968 && tankposition1.Z <= -24800)
                    tempTankPos1.Z = -24968;
            }

            // level03 flag boundaries
            if (currentGameState == GameState.LEVEL03)
            {
                // The second tank uses the same level03 outer limits. Example: X 1000, Z -22000
                // lies in the X -658..2000 box, so its Z becomes -21000.
                if (tankposition1.X >= 16185)
                    tempTankPos1.X = 16185;
                if (tankposition1.X <= -1000)
                    tempTankPos1.X = -1000;
                if (tankposition1.Z <= -20500)
                    tempTankPos1.Z = -20500;
                if (tankposition1.Z >= -7000)
                    tempTankPos1.Z = -7000;

                if (tankposition1.X >= 12367 && tankposition1.X <= 15058 &&
                    tankposition1.Z >= -11927 && tankposition1.Z <= -10563)
                    tempTankPos1.Z = -9000;

                if (tankposition1.X >= 5813 && tankposition1.X <= 8497 &&
                    tankposition1.Z >= -17682 && tankposition1.Z <= -16408)
                    tempTankPos1.Z = -16000;

                if (tankposition1.X >= -485 && tankposition1.X <= 2465 &&
                    tankposition1.Z >= -14668 && tankposition1.Z <= -13297)
                    tempTankPos1.Z = -13000;

                if (tankposition1.X >= -658 && tankposition1.X <= 2000 &&
                    tankposition1.Z >= -22945 && tankposition1.Z <= -21534)
                    tempTankPos1.Z = -21000;

                if (tankposition1.X >= 8884 && tankposition1.X <= 13050 &&
                    tankposition1.Z >= -23742 && tankposition1.Z <= -21027)
                    tempTankPos1.Z = -21000;
            }
            // level04 flag boundaries
            if (currentGameState == GameState.LEVEL04)
            {
                // Level04 for the second tank: example X -12000, Z -4000 becomes X -11079, Z
                // -4651.
                if (tankposition1.X >= 2737)
                    tempTankPos1.X = 2737;
                if (tankposition1.X <= -11079)
                    tempTankPos1.X = -11079;
                if (tankposition1.Z >= -4651)
                    tempTankPos1.Z = -4651;
                if (tankposition1.Z <= -12300)
                    tempTankPos1.Z = -12300;
            }
            // level05 flag boundaries
            if (currentGameState == GameState.LEVEL05)
            {
                // Level05 for the second tank: example X 50, Z -2000 becomes X 120, Z -3600.
                if (tankposition1.X >= 7000)
                    tempTankPos1.X = 7000;
                if (tankposition1.X <= 120)
                    tempTankPos1.X = 120;
                if (tankposition1.Z >= -3600)
                    tempTankPos1.Z = -3600;
                if (tankposition1.Z <= -14000)
                    tempTankPos1.Z = -14000;
            }
            // level06 flag boundaries
            if (currentGameState == GameState.LEVEL06)
            {
                // Level06 for the second tank: example X 10000, Z -15000 becomes X 9500, Z -14700.
                if (tankposition1.X >= 9500)
                    tempTankPos1.X = 9500;
                if (tankposition1.X <= -2696)
                    tempTankPos1.X = -2696;
                if (tankposition1.Z >= -2900)
                    tempTankPos1.Z = -2900;
                if (tankposition1.Z <= -14700)
                    tempTankPos1.Z = -14700;
            }
            #endregion

            // This writes tankposition1 back once all its rules have been checked.
            tankposition1 = tempTankPos1;

            //3rd tank
            Vector3 tempTankPos2 = tankposition2;
            #region boundary detection level system
            // level00 flag max bounds
            if (currentGameState == GameState.LEVEL00)
            {
                // tankposition2 gets the same level00 limits through its own copy, tempTankPos2.
                // Example: X -15000, Z -13000 becomes X -14000, Z -12500.
                if (tankposition2.X >= -3400)
                    tempTankPos2.X = -3400;
                if (tankposition2.Z <= -12500)
                    tempTankPos2.Z = -12500;

                if (tankposition2.X >= -10355 && tankposition2.X <= -7621 &&
                    tankposition2.Z >= -9136 && tankposition2.Z <= -8500)
                    tempTankPos2.Z = -9136;

                if (tankposition2.X >= -10355 && tankposition2.X <= -7621 &&
                    tankposition2.Z >= -8400 && tankposition2.Z <= -4500)
                    tempTankPos2.Z = -4500;

                // For the third tank, X in -11000..-8500 within Z -8962..-4805 goes to -11000. For
                // example, X -9000, Z -8450 misses both Z bands above and is moved only to X
                // -11000.
                if (tankposition2.X >= -11000 && tankposition2.X <= -8500 &&
                    tankposition2.Z >= -8962 && tankposition2.Z <= -4805)
                    tempTankPos2.X = -11000;

                if (tankposition2.X >= -8450 && tankposition2.X <= -7300 &&
                    tankposition2.Z >= -8962 && tankposition2.Z <= -4805)
                    tempTankPos2.X = -7300;

                if (tankposition2.X <= -14000)
                    tempTankPos2.X = -14000;

                if (tankposition2.Z >= 0)
                    tempTankPos2.Z = 0;
            }

            // level01 flag boundaries
            if (currentGameState == GameState.LEVEL01)
            {
                // The third tank uses the same level01 rules. Example: X -13000, Z -1000 gets Z
                // -1695 and X -12385; the -5941 cap needs X at or above -9686, so it does not
                // apply.
                if (tankposition2.Z >= -1695)
                    tempTankPos2.Z = -1695;
                if (tankposition2.X >= 876)
                    tempTankPos2.X = 876;
                if (tankposition2.X <= -12385)
                    tempTankPos2.X = -12385;
                if (tankposition2.X >= -9686 && tankposition2.Z >= -5941)
                    tempTankPos2.Z = -5941;
                if (tankposition2.Z <= -9535)
                    tempTankPos2.Z = -9535;

                if (tankposition2.X >= -9669 && tankposition2.X <= -996 &&
                    tankposition2.Z >= -10985 && tankposition2.Z <= -10300)
                    tempTankPos2.Z = -10985;

                if (tankposition2.X >= -9669 && tankposition2.X <= -996 &&
                    tankposition2.Z >= -10299 && tankposition2.Z <= -9327)
                    tempTankPos2.Z = -9327;

                if (tankposition2.X >= -9962 && tankposition2.X <= -8000 &&
                    tankposition2.Z >= -11071 && tankposition2.Z <= -9488)
                    tempTankPos2.X = -9962;

                if (tankposition2.X >= -2000 && tankposition2.X <= -825 &&
                    tankposition2.Z >= -11071 && tankposition2.Z <= -9488)
                    tempTankPos2.X = -825;
            }

            // level02 flag boundaries
            if (currentGameState == GameState.LEVEL02)
            {
                // The third tank uses the same level02 rules. Example: X 5800, Z -2300 lies in the
                // 5700..5850 band and above the -2425 cap, so it becomes X 5850, Z -2425.
                if (tankposition2.X <= -1709 && tankposition2.Z >= -10112 && tankposition2.Z <= -2317)
                    tempTankPos2.X = -1709;

                if (tankposition2.X <= 2850 && tankposition2.X >= 2771 &&
                    tankposition2.Z >= -10112 && tankposition2.Z <= -2317)
                    tempTankPos2.X = 2771;

                if (tankposition2.X <= 1547 && tankposition2.Z >= -10245 && tankposition2.Z <= -10000)
                    tempTankPos2.Z = -10245;

                if (tankposition2.X <= 5680 && tankposition2.X >= 2947 && tankposition2.Z >= -10208 && tankposition2.Z <= -10000)
                    tempTankPos2.Z = -10208;

                if (tankposition2.X <= 7736 && tankposition2.Z >= -11980 && tankposition2.Z <= -11921)
                    tempTankPos2.Z = -11921;

                if (tankposition2.X >= 7629 && tankposition2.X <= 7800 &&
                    tankposition2.Z >= -12129 && tankposition2.Z <= -4679)
                    tempTankPos2.X = 7629;

                if (tankposition2.X <= 5850 && tankposition2.X >= 5700 &&
                    tankposition2.Z >= -10000 && tankposition2.Z <= -2285)
                    tempTankPos2.X = 5850;

                if (tankposition2.X >= 5671 && tankposition2.Z >= -2425)
                    tempTankPos2.Z = -2425;

                if (tankposition2.X >= 7761 && tankposition2.Z >= -4600 && tankposition2.Z <= -4531)
                    tempTankPos2.Z = -4531;

                if (tankposition2.X >= 15500)
                    tempTankPos2.X = 15500;

                if (tankposition2.X <= 7755 && tankposition2.Z >= -12365 && tankposition2.Z <= -12300)
                    tempTankPos2.Z = -12365;

                if (tankposition2.X >= 1354 && tankposition2.Z >= -15200 && tankposition2.Z <= -15071)
                    tempTankPos2.Z = -15071;

                if (tankposition2.X <= 1300 && tankposition2.X >= 1226 &&
                    tankposition2.Z >= -22134 && tankposition2.Z <= -15272)
                    tempTankPos2.X = 1226;

                if (tankposition2.X >= -1049 && tankposition2.Z >= -24968 && tankposition2.Z <= -24800)
                    tempTankPos2.Z = -24968;
            }

            // level03 flag boundaries
            if (currentGameState == GameState.LEVEL03)
            {
                // The third tank uses the same level03 limits. Example: X 0, Z -14000 lies in the
                // X -485..2465 box, so its Z becomes -13000.
                if (tankposition2.X >= 16185)
                    tempTankPos2.X = 16185;
                if (tankposition2.X <= -1000)
                    tempTankPos2.X = -1000;
                if (tankposition2.Z <= -20500)
                    tempTankPos2.Z = -20500;
                if (tankposition2.Z >= -7000)
                    tempTankPos2.Z = -7000;

                if (tankposition2.X >= 12367 && tankposition2.X <= 15058 &&
                    tankposition2.Z >= -11927 && tankposition2.Z <= -10563)
                    tempTankPos2.Z = -9000;

                if (tankposition2.X >= 5813 && tankposition2.X <= 8497 &&
                    tankposition2.Z >= -17682 && tankposition2.Z <= -16408)
                    tempTankPos2.Z = -16000;

                if (tankposition2.X >= -485 && tankposition2.X <= 2465 &&
                    tankposition2.Z >= -14668 && tankposition2.Z <= -13297)
                    tempTankPos2.Z = -13000;

                if (tankposition2.X >= -658 && tankposition2.X <= 2000 &&
                    tankposition2.Z >= -22945 && tankposition2.Z <= -21534)
                    tempTankPos2.Z = -21000;

                if (tankposition2.X >= 8884 && tankposition2.X <= 13050 &&
                    tankposition2.Z >= -23742 && tankposition2.Z <= -21027)
                    tempTankPos2.Z = -21000;
            }
            // level04 flag boundaries
            if (currentGameState == GameState.LEVEL04)
            {
                // Level04 for the third tank uses the same rectangle, X -11079..2737 and Z
                // -12300..-4651.
                if (tankposition2.X >= 2737)
                    tempTankPos2.X = 2737;
                if (tankposition2.X <= -11079)
                    tempTankPos2.X = -11079;
                if (tankposition2.Z >= -4651)
                    tempTankPos2.Z = -4651;
                if (tankposition2.Z <= -12300)
                    tempTankPos2.Z = -12300;
            }
            // level05 flag boundaries
            if (currentGameState == GameState.LEVEL05)
            {
                // Level05 for the third tank uses the same rectangle, X 120..7000 and Z
                // -14000..-3600.
                if (tankposition2.X >= 7000)
                    tempTankPos2.X = 7000;
                if (tankposition2.X <= 120)
                    tempTankPos2.X = 120;
                if (tankposition2.Z >= -3600)
                    tempTankPos2.Z = -3600;
                if (tankposition2.Z <= -14000)
                    tempTankPos2.Z = -14000;
            }
            // level06 flag boundaries
            if (currentGameState == GameState.LEVEL06)
            {
                // Level06 for the third tank uses the same rectangle, X -2696..9500 and Z
                // -14700..-2900.
                if (tankposition2.X >= 9500)
                    tempTankPos2.X = 9500;
                if (tankposition2.X <= -2696)
                    tempTankPos2.X = -2696;
                if (tankposition2.Z >= -2900)
                    tempTankPos2.Z = -2900;
                if (tankposition2.Z <= -14700)
                    tempTankPos2.Z = -14700;
            }
            #endregion

            // This writes tankposition2 back.
            tankposition2 = tempTankPos2;

            //4th tank
            Vector3 tempTankPos3 = tankposition3;
            #region boundary detection level system
            // level00 flag max bounds
            if (currentGameState == GameState.LEVEL00)
            {
                // tankposition3 gets the same level00 limits through tempTankPos3. Every test
                // reads tankposition3 itself, so corrections made here do not affect later tests
                // in this section.
                if (tankposition3.X >= -3400)
                    tempTankPos3.X = -3400;
                if (tankposition3.Z <= -12500)
                    tempTankPos3.Z = -12500;

                if (tankposition3.X >= -10355 && tankposition3.X <= -7621 &&
                    tankposition3.Z >= -9136 && tankposition3.Z <= -8500)
                    tempTankPos3.Z = -9136;

                if (tankposition3.X >= -10355 && tankposition3.X <= -7621 &&
                    tankposition3.Z >= -8400 && tankposition3.Z <= -4500)
                    tempTankPos3.Z = -4500;

                if (tankposition3.X >= -11000 && tankposition3.X <= -8500 &&
                    tankposition3.Z >= -8962 && tankposition3.Z <= -4805)
                    tempTankPos3.X = -11000;

                if (tankposition3.X >= -8450 && tankposition3.X <= -7300 &&
                    tankposition3.Z >= -8962 && tankposition3.Z <= -4805)
                    tempTankPos3.X = -7300;

                if (tankposition3.X <= -14000)
                    tempTankPos3.X = -14000;

                if (tankposition3.Z >= 0)
                    tempTankPos3.Z = 0;
            }

            // level01 flag boundaries
            if (currentGameState == GameState.LEVEL01)
            {
                // The fourth tank uses the same level01 rules. Example: X -1500, Z -9400 lies in X
                // -9669..-996 and Z -10299..-9327, so it goes to Z -9327. Its Z is above -9488, so
                // the -825 rule does not apply.
                if (tankposition3.Z >= -1695)
                    tempTankPos3.Z = -1695;
                if (tankposition3.X >= 876)
                    tempTankPos3.X = 876;
                if (tankposition3.X <= -12385)
                    tempTankPos3.X = -12385;
                if (tankposition3.X >= -9686 && tankposition3.Z >= -5941)
                    tempTankPos3.Z = -5941;
                if (tankposition3.Z <= -9535)
                    tempTankPos3.Z = -9535;

                if (tankposition3.X >= -9669 && tankposition3.X <= -996 &&
                    tankposition3.Z >= -10985 && tankposition3.Z <= -10300)
                    tempTankPos3.Z = -10985;

                if (tankposition3.X >= -9669 && tankposition3.X <= -996 &&
                    tankposition3.Z >= -10299 && tankposition3.Z <= -9327)
                    tempTankPos3.Z = -9327;

                if (tankposition3.X >= -9962 && tankposition3.X <= -8000 &&
                    tankposition3.Z >= -11071 && tankposition3.Z <= -9488)
                    tempTankPos3.X = -9962;

                if (tankposition3.X >= -2000 && tankposition3.X <= -825 &&
                    tankposition3.Z >= -11071 && tankposition3.Z <= -9488)
                    tempTankPos3.X = -825;
            }

            // level02 flag boundaries
            if (currentGameState == GameState.LEVEL02)
            {
                // The fourth tank uses the same level02 rules. Example: X 1270, Z -18000 lies in
                // the 1226..1300 band, so it becomes X 1226. Its X is below 1354, so the -15071
                // rule does not apply.
                if (tankposition3.X <= -1709 && tankposition3.Z >= -10112 && tankposition3.Z <= -2317)
                    tempTankPos3.X = -1709;

                if (tankposition3.X <= 2850 && tankposition3.X >= 2771 &&
                    tankposition3.Z >= -10112 && tankposition3.Z <= -2317)
                    tempTankPos3.X = 2771;

                if (tankposition3.X <= 1547 && tankposition3.Z >= -10245 && tankposition3.Z <= -10000)
                    tempTankPos3.Z = -10245;

                if (tankposition3.X <= 5680 && tankposition3.X >= 2947 && tankposition3.Z >= -10208 && tankposition3.Z <= -10000)
                    tempTankPos3.Z = -10208;

                if (tankposition3.X <= 7736 && tankposition3.Z >= -11980 && tankposition3.Z <= -11921)
                    tempTankPos3.Z = -11921;

                if (tankposition3.X >= 7629 && tankposition3.X <= 7800 &&
                    tankposition3.Z >= -12129 && tankposition3.Z <= -4679)
                    tempTankPos3.X = 7629;

                if (tankposition3.X <= 5850 && tankposition3.X >= 5700 &&
                    tankposition3.Z >= -10000 && tankposition3.Z <= -2285)
                    tempTankPos3.X = 5850;

                if (tankposition3.X >= 5671 && tankposition3.Z >= -2425)
                    tempTankPos3.Z = -2425;

                if (tankposition3.X >= 7761 && tankposition3.Z >= -4600 && tankposition3.Z <= -4531)
                    tempTankPos3.Z = -4531;

                if (tankposition3.X >= 15500)
                    tempTankPos3.X = 15500;

                if (tankposition3.X <= 7755 && tankposition3.Z >= -12365 && tankposition3.Z <= -12300)
                    tempTankPos3.Z = -12365;

                if (tankposition3.X >= 1354 && tankposition3.Z >= -15200 && tankposition3.Z <= -15071)
                    tempTankPos3.Z = -15071;

                if (tankposition3.X <= 1300 && tankposition3.X >= 1226 &&
                    tankposition3.Z >= -22134 && tankposition3.Z <= -15272)
                    tempTankPos3.X = 1226;

                if (tankposition3.X >= -1049 && tankposition3.Z >= -24968 && tankposition3.Z <= -24800)
                    tempTankPos3.Z = -24968;
            }

            // level03 flag boundaries
            if (currentGameState == GameState.LEVEL03)
            {
                // The fourth tank uses the same level03 limits. Example: X 7000, Z -17000 lies in
                // the X 5813..8497 box, so its Z becomes -16000.
                if (tankposition3.X >= 16185)
                    tempTankPos3.X = 16185;
                if (tankposition3.X <= -1000)
                    tempTankPos3.X = -1000;
                if (tankposition3.Z <= -20500)
                    tempTankPos3.Z = -20500;
                if (tankposition3.Z >= -7000)
                    tempTankPos3.Z = -7000;

                if (tankposition3.X >= 12367 && tankposition3.X <= 15058 &&
                    tankposition3.Z >= -11927 && tankposition3.Z <= -10563)
                    tempTankPos3.Z = -9000;

                if (tankposition3.X >= 5813 && tankposition3.X <= 8497 &&
                    tankposition3.Z >= -17682 && tankposition3.Z <= -16408)
                    tempTankPos3.Z = -16000;

                if (tankposition3.X >= -485 && tankposition3.X <= 2465 &&
                    tankposition3.Z >= -14668 && tankposition3.Z <= -13297)
                    tempTankPos3.Z = -13000;

                if (tankposition3.X >= -658 && tankposition3.X <= 2000 &&
                    tankposition3.Z >= -22945 && tankposition3.Z <= -21534)
                    tempTankPos3.Z = -21000;

                if (tankposition3.X >= 8884 && tankposition3.X <= 13050 &&
                    tankposition3.Z >= -23742 && tankposition3.Z <= -21027)
                    tempTankPos3.Z = -21000;
            }
            // level04 flag boundaries
            if (currentGameState == GameState.LEVEL04)
            {
                // Level04 for the fourth tank: example X -12000, Z -13000 becomes X -11079, Z
                // -12300.
                if (tankposition3.X >= 2737)
                    tempTankPos3.X = 2737;
                if (tankposition3.X <= -11079)
                    tempTankPos3.X = -11079;
                if (tankposition3.Z >= -4651)
                    tempTankPos3.Z = -4651;
                if (tankposition3.Z <= -12300)
                    tempTankPos3.Z = -12300;
            }
            // level05 flag boundaries
            if (currentGameState == GameState.LEVEL05)
            {
                // Level05 for the fourth tank: example X 8000, Z -15000 becomes X 7000, Z -14000.
                if (tankposition3.X >= 7000)
                    tempTankPos3.X = 7000;
                if (tankposition3.X <= 120)
                    tempTankPos3.X = 120;
                if (tankposition3.Z >= -3600)
                    tempTankPos3.Z = -3600;
                if (tankposition3.Z <= -14000)
                    tempTankPos3.Z = -14000;
            }
            // level06 flag boundaries
            if (currentGameState == GameState.LEVEL06)
            {
                // Level06 for the fourth tank: example X -3000, Z -1000 becomes X -2696, Z -2900.
                if (tankposition3.X >= 9500)
                    tempTankPos3.X = 9500;
                if (tankposition3.X <= -2696)
                    tempTankPos3.X = -2696;
                if (tankposition3.Z >= -2900)
                    tempTankPos3.Z = -2900;
                if (tankposition3.Z <= -14700)
                    tempTankPos3.Z = -14700;
            }
            #endregion

            // This writes the fourth tank back, which completes the call. The camera and all four
            // tanks now hold positions clamped for this frame's level.
            tankposition3 = tempTankPos3;
        }
    }
}
