/*
 * Turns an AI_Skill tier into randomized performance figures for a driver, returned through out
 * parameters. GetSkills first rebuilds the per-tier tables through Init. It then draws one random
 * factor that drives both deviation values, and draws the wet, night, damage and puncture figures
 * independently within the tier's min–max bounds. PLAYER gets all zeros, and values with no case
 * throw. A final check keeps MaxDeviation from ending below MinDeviation.
 */
using UnityEngine;

public class DriverSkillTables {
    /// <summary>
    /// One tier's bounds. MinDeviation is the base that both deviations are scaled from, and each
    /// Min/Max pair bounds a uniform draw.
    /// </summary>
    private class DriverSkill {
        public float MinDeviation;

        public float MinWetP;
        public float MaxWetP;   

        public float MinNightP;
        public float MaxNightP;

        public float MinDamagePr;    	
        public float MaxDamagePr;
       
        public float MinPuncturePr;  
        public float MaxPuncturePr;
	

        public DriverSkill( float MinDeviation, 
                            float MinWetP, 
                            float MaxWetP,
                            float MinNightP, 
                            float MaxNightP,
                            float MinDamagePr, 
                            float MaxDamagePr,
                            float MinPuncturePr, 
                            float MaxPuncturePr) {
            this.MinDeviation = MinDeviation;
            this.MinWetP = MinWetP;
            this.MaxWetP = MaxWetP;
            this.MinNightP = MinNightP;
            this.MaxNightP = MaxNightP;
            this.MinDamagePr = MinDamagePr;
            this.MaxDamagePr = MaxDamagePr;
            this.MinPuncturePr = MinPuncturePr;
            this.MaxPuncturePr = MaxPuncturePr;
        }

    }
    public enum AI_Skill {
        EASY,
        NOVICE,
        NORMAL,
        SKILLED,
        MASTER,
        PLAYER
        }

    private static DriverSkill Player;
    private static DriverSkill Easy;
    private static DriverSkill Novice;
    private static DriverSkill Normal;
    private static DriverSkill Skilled;
    private static DriverSkill Master;

    /// <summary>
    /// Assigns fresh objects to every table on each call; the columns follow the comment below, in
    /// constructor order.
    /// </summary>
    private static void Init() {
        //MinDev  MinWet, MaxWet  MinNight, MaxNight  MinDamage, MaxDamage   MinPuncture MaxPuncture
        Player =   new DriverSkill(0f,     0f,    0f,     0f,    0f,     0f,       0f,    0f,    0f);
        // Example: an Easy driver's wet percentage is drawn between 0.15 and 0.2, and its damage
        // probability between 0.10 and 0.35.
        Easy =     new DriverSkill(0.30f,  0.15f, 0.2f,   0.15f, 0.20f,  0.10f,    0.35f, 0.03f, 0.06f);
        Novice =   new DriverSkill(0.20f,  0.09f, 0.12f,  0.09f, 0.12f,  0.07f,    0.2f,  0.02f, 0.05f);
        Normal =   new DriverSkill(0.10f,  0.05f, 0.07f,  0.05f, 0.07f,  0.07f,    0.15f, 0.02f, 0.04f); //default profile
        Skilled =  new DriverSkill(0.05f,  0.03f, 0.05f,  0.03f, 0.05f,  0.06f,    0.12f, 0.01f, 0.03f);
        Master =   new DriverSkill(0.01f,  0.01f, 0.03f,  0.01f, 0.03f,  0.05f,    0.09f, 0.01f, 0.02f);
        
    }

    public static void GetSkills(AI_Skill aI_Skill, out float MinDeviation, out float MaxDeviation,
                                                    out float WetPercentage, out float NightPercentage,
                                                    out float DamageProbability, out float PunctureProbability) {
        // Runs before the switch, so the tables are filled even on the first call and no separate
        // setup step exists.
        Init();
        // The float overload includes both ends, so xValue lies in [0, 1]. Both deviation formulas
        // use it, so a high MinDeviation tends to come with a high MaxDeviation.
        var xValue = Random.Range(0f,1f);
        switch(aI_Skill) {
            case AI_Skill.PLAYER:
                MinDeviation = 0f;
                MaxDeviation = 0f;
                WetPercentage = 0f;
                NightPercentage = 0f;
                DamageProbability = 0f;
                PunctureProbability = 0f;
                break;
            case AI_Skill.EASY:
                // The factor 2x + 1 runs from 1 to 3. Example: Easy with xValue 0.5 gives
                // MinDeviation 0.30 × 2 = 0.6 and MaxDeviation 0.30 × 7.5 = 2.25.
                MinDeviation = Easy.MinDeviation * (xValue + xValue + 1);
                // 15x runs from 0 to 15, so MaxDeviation falls below MinDeviation whenever 15x <
                // 2x + 1, which is x under 1/13 (about 0.077).
                MaxDeviation = Easy.MinDeviation * (xValue * 15);
                WetPercentage = Random.Range(Easy.MinWetP, Easy.MaxWetP);
                NightPercentage = Random.Range(Easy.MinNightP, Easy.MaxNightP);
                DamageProbability = Random.Range(Easy.MinDamagePr, Easy.MaxDamagePr);
                PunctureProbability = Random.Range(Easy.MinPuncturePr, Easy.MaxPuncturePr);
                break;
            case AI_Skill.NOVICE:
                MinDeviation = Novice.MinDeviation * (xValue + xValue + 1);
                MaxDeviation = Novice.MinDeviation * (xValue * 15);
                WetPercentage = Random.Range(Novice.MinWetP, Novice.MaxWetP);
                NightPercentage = Random.Range(Novice.MinNightP, Novice.MaxNightP);
                DamageProbability = Random.Range(Novice.MinDamagePr, Novice.MaxDamagePr);
                PunctureProbability = Random.Range(Novice.MinPuncturePr, Novice.MaxPuncturePr);
                break;
            case AI_Skill.NORMAL:
                MinDeviation = Normal.MinDeviation * (xValue + xValue + 1);
                MaxDeviation = Normal.MinDeviation * (xValue * 15);
                WetPercentage = Random.Range(Normal.MinWetP, Normal.MaxWetP);
                NightPercentage = Random.Range(Normal.MinNightP, Normal.MaxNightP);
                DamageProbability = Random.Range(Normal.MinDamagePr, Normal.MaxDamagePr);
                PunctureProbability = Random.Range(Normal.MinPuncturePr, Normal.MaxPuncturePr);
                break;
            case AI_Skill.SKILLED:
                MinDeviation = Skilled.MinDeviation * (xValue + xValue + 1);
                MaxDeviation = Skilled.MinDeviation * (xValue * 15);
                WetPercentage = Random.Range(Skilled.MinWetP, Skilled.MaxWetP);
                NightPercentage = Random.Range(Skilled.MinNightP, Skilled.MaxNightP);
                DamageProbability = Random.Range(Skilled.MinDamagePr, Skilled.MaxDamagePr);
                PunctureProbability = Random.Range(Skilled.MinPuncturePr, Skilled.MaxPuncturePr);
            break;
            case AI_Skill.MASTER:
                MinDeviation = Master.MinDeviation * (xValue + xValue + 1);
                // With 35 as the multiplier, the drop below MinDeviation happens only when x is
                // under 1/33 (about 0.030).
                MaxDeviation = Master.MinDeviation * (xValue * 35);
                WetPercentage = Random.Range(Master.MinWetP, Master.MaxWetP);
                NightPercentage = Random.Range(Master.MinNightP, Master.MaxNightP);
                DamageProbability = Random.Range(Master.MinDamagePr, Master.MaxDamagePr);
                PunctureProbability = Random.Range(Master.MinPuncturePr, Master.MaxPuncturePr);
                break;
            default:
                // The out parameters are never assigned on this path.
                throw new System.Exception("unknown AI skill");
        }

        // Example: Easy with xValue 0.05 gives MinDeviation 0.33 and MaxDeviation 0.225, so
        // MaxDeviation becomes 0.33 × 40 = 13.2. For PLAYER both values are 0 and this branch is
        // skipped.
        if(MaxDeviation < MinDeviation) {
            MaxDeviation = MinDeviation * 40;
        }
    }
}
