/*
 * Holds the state of the game being played: challenge, mode, random generator, level and campaign
 * state, difficulty, and the ID and name used for its save. One instance at a time is published
 * through the static GetCurrent and SetCurrent pair. Assigning a different mode through the
 * Difficulty property pushes it into DifficultyConfig, but the constructors write the field
 * directly. CreateInfo combines the state with a file path to produce a ZXGameStateInfo record
 * that describes a save file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using System.Windows.Forms;
using System.Xml.Schema;

using DXVision;

using ZX.GameSystems;

namespace ZX
{
    //Stores state of the current game engine state.
    internal sealed class ZXGameState
    {
        /// <summary>
        /// Shared slot for the active state. It is null until SetCurrent is first called, and each
        /// call simply replaces the reference.
        /// </summary>
        static private ZXGameState                      current;
        static public ZXGameState                       GetCurrent() { return current; }
        static public void                              SetCurrent(ZXGameState state) { current = state; }
        //-----------------------------------------------
        private ZXGameChallengeType                     m_ChallengeType;
        private string                                  m_ChallengeID;
        private ZXGameModeType                          m_GameMode              = ZXGameModeType.CustomLevel;
        private DXRandom                                m_Rand;
        private ZXLevelState                            m_LevelState;
        private ZXCampaignState                         m_CampaignState;
        private ZXRandomLevelParams                     m_SurvivalModeParams;
        private bool                                    m_HUD;
        private ZXDifficultyMode                        m_Difficulty;
        /// <summary>
        /// Each new state gets a fresh value from DXGuid.New, and the setter lets a loaded state
        /// overwrite it.
        /// </summary>
        private ulong                                   m_ID                    = DXGuid.New();
        /// <summary>
        /// Default display name, which the constructor taking a name replaces.
        /// </summary>
        private string                                  m_Name                  = StringTable.Lookup(-474446904);
        private List<string>                            m_SymbolsDefined        = new List<string>();
        //-----------------------------------------------
        public ZXGameChallengeType                      ChallengeType           { get { return m_ChallengeType; } set { m_ChallengeType = value; } }
        public String                                   ChallengeID             { get { return m_ChallengeID; } set { m_ChallengeID = value; } }
        public ZXGameModeType                           GameMode                { get { return m_GameMode; } set { m_GameMode = value; } }
        public DXRandom                                 Random                  { get { return m_Rand; } set { m_Rand = value; } }
        public ZXLevelState                             LevelState              { get { return m_LevelState; } set { m_LevelState = value; } }
        public ZXCampaignState                          CampaignState           { get { return m_CampaignState; } set { m_CampaignState = value; } }
        public ZXRandomLevelParams                      SurvivalModeParams      { get { return m_SurvivalModeParams; } set { m_SurvivalModeParams = value; } }
        public bool                                     HUD                     { get { return m_HUD; } set { m_HUD = value; } }
        public ZXDifficultyMode                         Difficulty              { get { return m_Difficulty; } set
            {
                // ApplyDifficulty runs only when the mode really changes. For example, going from
                // Normal to Hard applies Hard once, and assigning Hard again does nothing.
                if (m_Difficulty != value)
                {
                    m_Difficulty = value;
                    DifficultyConfig.ApplyDifficulty(m_Difficulty);
                }
            }
        }

        /// <summary>
        /// True exactly when CampaignState is non-null.
        /// </summary>
        public bool                                     InCampaign              { get { return CampaignState != null; } }
        public ulong                                    ID                      { get { return m_ID; } set { m_ID = value; } }
        public string                                   Name                    { get { return m_Name; } set { m_Name = value; } }
        public List<string>                             SymbolsDefined          { get { return m_SymbolsDefined; } set { m_SymbolsDefined = value; } }
        //-----------------------------------------------
        public ZXGameState()
        {
            // Writes the field rather than the property, so ApplyDifficulty is not called during
            // construction. DifficultyConfig stays as it was until the property is later given a
            // different mode.
            m_Difficulty = ZXDifficultyMode.Normal;
            // Every state gets its own new generator rather than sharing one.
            Random = new DXRandom();
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so Normal difficulty and the generator
        /// are in place before Name is set.
        /// </summary>
        public ZXGameState(string name) : this()
        {
            Name = name;
        }

        // Convert game state to game record information
        public ZXGameStateInfo CreateInfo(string file)
        {
            // Campaign fields come out null when no campaign is running, because of the ?.
            // operators. Name drops the folder and extension, so a path ending in slot1.sav gives
            // slot1. Date is the local time of this call. The record's ID is the campaign's ID,
            // not this state's m_ID.
            ZXGameStateInfo info = new ZXGameStateInfo()
            {
                FileName = file,
                Name = Path.GetFileNameWithoutExtension(file),
                Date = DateTime.Now,
                Difficulty = Difficulty,
                IDCampaign = CampaignState?.IDCampaign,
                IDCurrentMission = CampaignState?.IDCurrentMission,
                UserName = CampaignState?.UserName,
                ID = CampaignState?.ID
            };

            return info;
        }
    }
}
