/*
 * Describes one save file so it can be listed and shown: file and display name, date, difficulty,
 * and the campaign, mission, user and ID it belongs to. The campaign and mission names are looked
 * up through ZXCampaign each time they are asked for, using the stored IDs. IsValidSaveFile
 * decides whether a file is a save by listing the entries in its archive, without loading the
 * game.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DXVision.Serialization;

namespace ZX
{
    // Information about a saved game file
    internal sealed class ZXGameStateInfo
    {
        /// <summary>
        /// Starts at 1 for records built in code.
        /// </summary>
        private int      m_Version = 1;
        private string   m_ID;
        private string   m_UserName;
        private string   m_FileName;
        private string   m_Name;
        private DateTime m_Date;
        private ZXDifficultyMode m_Difficulty;
        private string   m_IDCampaign;
        private string   m_IDCurrentMission;

        public int    Version                           { get { return m_Version; } set { m_Version = value; } }
        public string ID                                { get { return m_ID; } set { m_ID = value; } }
        public string UserName                          { get { return m_UserName; } set { m_UserName = value; } }
        public string FileName                          { get { return m_FileName; } set { m_FileName = value; } }
        public string Name                              { get { return m_Name; } set { m_Name = value; } }
        public DateTime Date                            { get { return m_Date; } set { m_Date = value; } }
        public ZXDifficultyMode Difficulty              { get { return m_Difficulty; } set { m_Difficulty = value; } }
        public string IDCampaign                        { get { return m_IDCampaign; } set { m_IDCampaign = value; } }
        public string IDCurrentMission                  { get { return m_IDCurrentMission; } set { m_IDCurrentMission = value; } }

        public String GetCampaignName()
        {
            // Saves outside a campaign have no IDCampaign and get an empty name. The result of
            // FindCampaign is used directly.
            if (IDCampaign == null) return String.Empty;

            return ZXCampaign.FindCampaign(IDCampaign).Name;
        }

        public String GetMissionName()
        {
            // Both IDs are required. If either is null, a fixed table text is returned and nothing
            // is looked up.
            if (IDCampaign == null || IDCurrentMission == null) return StringTable.Lookup(-474446854);

            return ZXCampaign.FindCampaign(IDCampaign).FindMission(IDCurrentMission).Name;
        }

        /// <summary>
        /// Formats Date with a format string taken from the string table, using the current
        /// culture.
        /// </summary>
        public string DateAsString => Date.ToString(StringTable.Lookup(-474432322));

        // Check if the file is a GameState save file or not
        public static bool IsValidSaveFile(string file)
        {
            try
            {
                // GetFiles lists the entry names inside the archive. The file counts as a save
                // only if both named entries are present.
                List<String> zippedFiles = ZipSerializer.GetFiles(file);
                if (zippedFiles.Contains(StringTable.Lookup(-474432544)) && zippedFiles.Contains(StringTable.Lookup(-474386177))) return true;

                return false;
            }
            catch
            {
                // Any exception, such as a missing file or a file that is not an archive, is
                // treated as not being a save file rather than passed on.
                return false;
            }

        }
        /// <summary>
        /// Returns a standardized representation of the internal data.
        /// </summary>
        public override string ToString()
        {
            // A null ID concatenates as empty, so a campaign save with no ID gives only the
            // appended text.
            string result = ID;
            if (IDCampaign != null) result += StringTable.Lookup(-474446865);

            return result;
        }
    }
}
