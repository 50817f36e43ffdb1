/*
 * Holds game-wide tuning values for timing, starting resources, economy, traps, activity
 * detection, infected nests and mayor colonist thresholds, all as compile-time constants. The four
 * default durations are derived from GlobalTimeFactor, and the remaining values are literals.
 * LoadDifficultyValues accepts a difficulty mode.
 */
namespace ZX {
    static class ZXGlobal {
        /// <summary>
        /// Because these are const, the compiler copies their values into each place that uses
        /// them, so changing one takes effect only in code that is recompiled.
        /// </summary>
        public const float GlobalTimeFactor = 1.0f;

        /// <summary>
        /// Each of the four durations is multiplied by GlobalTimeFactor and then cast to int, which
        /// truncates; at 1.0 they are 20, 50, 20 and 20, while a factor of 0.55 would give 11, 27
        /// (from 27.5), 11 and 11.
        /// </summary>
        public const int DefaultTimeForGeneratingResources = (int)(20 * GlobalTimeFactor);
        public const int DefaultTimeForResearchingTechs = (int)(50 * GlobalTimeFactor);
        public const int DefaultTimeTrainingUnit = (int)(20 * GlobalTimeFactor);
        public const int DefaultTimeForBuilding = (int)(20 * GlobalTimeFactor);

        public const int DefaultGoldOnGameStart = 100;
        public const int DefaultWoodOnGameStart = 20;
        public const int DefaultStoneOnGameStart = 0;
        public const int DefaultIronOnGameStart = 0;
        public const int DefaultOilOnGameStart = 0;

        // Mayor
        public const int GoldGenereatedByCell = 20;
        public const int GoldStorageFactor = 40;
        public const int TimeForLifeRegeneration = 1;
        public const int MinTimeIdleForLifeRegeneration = 5;
        public const int DesertionMinTurnsNoGold = 2;
        public const float FactorPenaltyCostUnitWhenNotFood = 1.0f;        
        public const int RadiusAlertWhenZombieAttacked = 1;
        public const int DefaultFireDurationForOilStains = 15;
        public const int DefaultFireDamage = 5;
        public const float BuildingInitialLifeFactor = 0.2f;
        public const int MinRadiusFreeForEnemiesToEnableBuilding = 4;        
        public const float DesinfectionGoldFactor = 0.3f;
        public const float DefaultBuildingDeffenseFactor = 0.25f;

        public const int MaxCommandsQueue = 4;
        // MayorCouncil
        public const float PriceResourceBase = 20f;
        public const float PriceSellFactorBase = 0.05f;
        public const float PriceBuyFactorBase = 1.0f;
        public const float PriceSellFactorPerMarket = 0.02f;
        public const float PriceBuyFactorPerMarket = 0.05f;

        /// <summary>
        /// The four factors double from one resource to the next: wood 1, stone 2, iron 4, oil 8.
        /// </summary>
        public const float WoodGoldFactor = 1.0f;
        public const float StoneGoldFactor = 2.0f;
        public const float IronGoldFactor = 4.0f;
        public const float OilGoldFactor = 8.0f;

        // Traps
        public const int DefaultNFramesToActivateTraps = 30;
        public const int TrapStakesDamage = 4;
        public const int TrapStakesOwnDamage = 1;
        public const int TrapBladesDamage = 8;
        public const int TrapBladesOwnDamage = 1;

        public const int TrapMineDamage = 100;
        public const float TrapMineRadius = 1.9f;

        public const int ExplosiveBarrelDamage = 100;
        public const float ExplosiveBarrelRadius = 1.5f;

        // Activity
        public const int Activity_MaxFactorWatchRange = 4;
        public const int Activity_FactorDetection = 20;            
        public const int Activity_NFramesToDetectActivity = 240;
        public const int Activity_NFramesToVanishActivity = 60;
        public const int ActivityPerColonistOnInfection = 50;

        // Enemy states
        public const int InfectedNest_MinTimeForGeneratingZombies = 1000;
        public const int InfectedNest_MinTimeToAttackCommandCenter = 20;        
        public const int InfectedNest_TimeIdleToAttackCommandCenter = 5;
        public const int InfectedNest_TimeToCheckInfectedAround = 12;
       
        public const int SurvivalAutoBackupTime = 20;
       
        public const int MayorColonistsForLevel1 = 30;
        public const int MayorColonistsForLevel2 = 200;
        public const int MayorColonistsForLevel3 = 600;
        public const int MayorColonistsForLevel4 = 1200;

        /// <summary>
        /// The body is empty, so a call with any mode leaves every value above unchanged; being
        /// const, those fields could not be reassigned at run time in any case.
        /// </summary>
        public static void LoadDifficultyValues(ZXDifficultyMode mode)
        {
        }        
    }
}
