/*
 * Describes a campaign: its missions, its start and end missions, the entities it makes available,
 * its world map clip and the videos tied to how many colonies have been built. LoadCampaigns fills
 * a static list with one campaign per row of a definitions table. LoadCampaign builds each one by
 * reading its properties, loading the missions whose campaign column matches, linking missions
 * through world map object names, gathering video rows and pairing each swarm mission with two
 * missions found through the nearest link on the map. Lookups such as FindCampaign depend on that
 * list having been loaded first.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;
using ZX.Entities;

namespace ZX
{
    internal sealed class ZXCampaign
    {
        #region Properties

        #region _Campaigns_
        /// <summary>
        /// Null until LoadCampaigns runs; each load replaces the whole list.
        /// </summary>
        private static List<ZXCampaign> campaigns;

        public static List<ZXCampaign> GetCampaigns() { return campaigns; }

        private static void SetCampaigns(List<ZXCampaign> value) { campaigns = value; }
        #endregion

        private string id;
        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        public string Name { get { return GameMain.FindLocalizedText(ID + StringTable.Lookup(-474439309), true); } }

        private string idInitialMission;
        public string IDInitialMission
        {
            get { return idInitialMission; }
            set { idInitialMission = value; }
        }

        public ZXMission InitialMission => FindMission(IDInitialMission);

        private string idEndMission;
        public string IDEndMission
        {
            get { return idEndMission; }
            set { idEndMission = value; }
        }

        public ZXMission EndMission => FindMission(IDEndMission);

        /// <summary>
        /// Counts colony missions whose current state is completed; this count picks the entry used
        /// by CurrentVideo, CurrentIDVideoTextClip and CurrentSubtitlesOffset.
        /// </summary>
        public int NColoniesBuilt => Missions.Where(mission => mission.CurrentState.Completed && mission.MissionType == ZXMissionType.Colony).Count();

        /// <summary>
        /// Each entry ties video IDs to the number of colonies built when it applies; LoadCampaign
        /// fills it from the campaign's video table rows.
        /// </summary>
        public List<(string IDVideo, string IDVideoSubtitles, int NColoniesBuilt, string IDVideoWhenLost, string IDVideoTextClip, int Subtitles10thSeconds)> videoEntries = new List<(string IDVideo, string IDVideoSubtitles, int NColoniesBuilt, string IDVideoWhenLost, string IDVideoTextClip, int Subtitles10thSeconds)>();

        /// <summary>
        /// Returns the second element of the first entry whose colony count equals nColoniesBuilt;
        /// with no match FirstOrDefault gives the default tuple, so the result is null.
        /// </summary>
        public string GetVideo(int nColoniesBuilt)
        {
            return videoEntries.FirstOrDefault(entry => entry.Item3 == nColoniesBuilt).Item2;
        }

        public string VideoStart => GetVideo(0);

        /// <summary>
        /// Uses the total number of colony missions, so with three colony missions it selects the
        /// entry for three colonies built.
        /// </summary>
        public string VideoEnd => GetVideo(Missions.Count(mission => mission.MissionType == ZXMissionType.Colony));

        public string CurrentVideo => GetVideo(NColoniesBuilt);

        public string CurrentIDVideoTextClip => videoEntries.FirstOrDefault(entry => entry.NColoniesBuilt == NColoniesBuilt).Item4;

        /// <summary>
        /// Gives 0 when no entry matches the current colony count.
        /// </summary>
        public int CurrentSubtitlesOffset => videoEntries.FirstOrDefault(MatchesCurrentColonies).Subtitles10thSeconds;

        private string idEntitiesAvailable;
        public string IDEntitiesAvailable
        {
            get { return idEntitiesAvailable; }
            set { idEntitiesAvailable = value; }
        }

        private List<ZXEntity> entitiesAvailable;
        public List<ZXEntity> EntitiesAvailable
        {
            get
            {
                // Types that resolve to null or to something other than a ZXEntity are dropped
                // before the list is cached.
                if (IDEntitiesAvailable == null || entitiesAvailable == null)
                {
                    entitiesAvailable = DXParser.GetList(IDEntitiesAvailable, type => GameMain.GetInstance().GetEntityFromType(type) as ZXEntity).Where(entity => entity != null).ToList();
                }

                return entitiesAvailable;
            }
        }

        private string idClipWorldMap;
        public string IDClipWorldMap
        {
            get { return idClipWorldMap; }
            set { idClipWorldMap = value; }
        }

        private DXProjectClip clipWorldMap;
        public DXProjectClip ClipWorldMap
        {
            get
            {
                // A null lookup result is not cached, so the clip is looked up again on the next
                // read.
                if (clipWorldMap == null)
                {
                    clipWorldMap = DXProject.Current.ClipFromName(IDClipWorldMap);
                }

                return clipWorldMap;
            }
        }

        private List<ZXMission> missions;
        public List<ZXMission> Missions
        {
            get { return missions; }
            set { missions = value; }
        }

        public ZXCampaignState CurrentState => ZXLevelState.GetCurrent() == null ? null : ZXCampaignState.CurrentCampaignState();

        #endregion

        #region Constructors

        public ZXCampaign()
        {
            Missions = new List<ZXMission>();
        }

        #endregion

        #region Methods

        public static ZXCampaign GetCurrent()
        {
            return ZXCampaignState.CurrentCampaignState() == null ? null : ZXCampaignState.CurrentCampaignState().GetCampaign();
        }

        public ZXMission FindMission(string missionId)
        {
            return Missions.FirstOrDefault(mission => mission.ID == missionId);
        }


        #endregion

        public static void LoadCampaigns()
        {
            SetCampaigns(new List<ZXCampaign>());
            // One campaign is loaded for each row key of the definitions table, in row order.
            foreach (KeyValuePair<string, string[]> row in GameMain.GetInstance().TableManagerDefinitions[StringTable.Lookup(-474439605)].Rows)
            {
                GetCampaigns().Add(LoadCampaign(row.Key));
            }

            // Hero perks are loaded only after every campaign has been added.
            ZXHeroPerk.LoadAll();
        }

        public static ZXCampaign LoadCampaign(string campaignId)
        {
            ZXCampaign campaign = new ZXCampaign();
            GameMain.GetInstance().TableManagerDefinitions.AutoReadPropertiesInCols(StringTable.Lookup(-474439605), campaign, campaignId, false, string.Empty);

            // Column index of the campaign ID in the missions table, used to keep only this
            // campaign's rows.
            int i = GameMain.GetInstance().TableManagerCampaign[StringTable.Lookup(-474439557)].Cols[StringTable.Lookup(-474439574)];

            foreach (KeyValuePair<string, string[]> pair in GameMain.GetInstance().TableManagerCampaign[StringTable.Lookup(-474439557)].Rows)
            {
                if (pair.Value[i] != campaignId)
                {
                    continue;
                }

                ZXMission item = ZXMission.LoadFromCampaignTable(pair.Key);
                campaign.Missions.Add(item);
            }


            DXProjectClip clipWorldMap = campaign.ClipWorldMap;
            // Objects with exactly two underscores in their name serve as links between missions;
            // objects named exactly after a mission mark that mission's position.
            List<DXProjectObject> list = clipWorldMap.Objects.Values.Where(obj => obj.Name.Count(ch => ch == '_') == 2).ToList();
            List<DXProjectObject> list2 = clipWorldMap.Objects.Values.Where(obj => campaign.Missions.Any(mission => mission.ID == obj.Name)).ToList();

            foreach (ZXMission item2 in campaign.Missions)
            {
                string name = item2.ID + StringTable.Lookup(-474406060); 
                foreach (DXProjectObject item3 in list.Where(obj => obj.Name.StartsWith(name)))
                {
                    // The second underscore-separated part of the link name names the other
                    // mission; for a name such as M1_M2_x that is M2.
                    ZXMission zXMission = campaign.FindMission(item3.Name.Split(true, new[] { '_' })[1]);

                    if (zXMission == null)
                    {
                        // A link to an unknown mission is only reported to the debug console and
                        // skipped.
                        DXHelper_Console.Debug_WriteLine(StringTable.Lookup(-474439653) + item3.Name);
                    }
                    else
                    {
                        // Links are stored in both directions, and AddIfNotPresent keeps repeated
                        // links out of each list.
                        item2.MissionsToUnlock.AddIfNotPresent(zXMission);
                        zXMission.MissionsToUnlock.AddIfNotPresent(item2);
                    }
                }
            }

            DXTable dXTable = GameMain.GetInstance().TableManagerCampaign[StringTable.Lookup(-474439646)];
            foreach (KeyValuePair<string, string[]> row in dXTable.Rows)
            {
                // Only rows whose campaign column equals campaignId become video entries; the two
                // integer columns are read with GetAsInt and a fallback of 0.
                if (dXTable[row.Key, StringTable.Lookup(-474439574)] == campaignId)
                {
                    campaign.videoEntries.Add((row.Key, dXTable[row.Key, StringTable.Lookup(-474409806)], dXTable.GetAsInt(row.Key, StringTable.Lookup(-474439633), 0), dXTable[row.Key, StringTable.Lookup(-474439232)], dXTable[row.Key, StringTable.Lookup(-474439177)], dXTable.GetAsInt(row.Key, StringTable.Lookup(-474439195), 0)));
                }
            }

            Dictionary<ulong, DXProjectObjectInstance> objectInstances = clipWorldMap.Frames[0].ObjectInstances;
            foreach (ZXMission item4 in campaign.Missions.Where(mission => mission.MissionType == ZXMissionType.Swarm))
            {
                DXProjectObject dXProjectObject = list2.FirstOrDefault(obj => obj.Name == item4.ID);
                if (dXProjectObject == null)
                {
                    // A swarm mission without a map marker is reported and left without its pair
                    // of missions.
                    DXHelper_Console.Debug_WriteLine(StringTable.Lookup(-474439265) + item4.ID, System.Array.Empty<object>());
                    continue;
                }

                PointF center = objectInstances[dXProjectObject.ID].State.Center;
                // The link object whose center is closest to the swarm mission's marker by
                // Distance2To is chosen, with positions taken from the clip's first frame.
                DXProjectObject dXProjectObject2 = list.MinBy(obj => objectInstances[obj.ID].State.Center.Distance2To(center));
                if (dXProjectObject2 == null)
                {
                    DXHelper_Console.Debug_WriteLine(StringTable.Lookup(-474439258) + item4.ID, System.Array.Empty<object>());
                    continue;
                }

                // The first two underscore-separated parts of that link's name give the two
                // mission IDs stored on the swarm mission: a link named M1_M2_x assigns M1 and M2.
                string[] array = dXProjectObject2.Name.Split(true, new[] { '_' });
                ZXMission zXMission2 = campaign.FindMission(array[0]);
                ZXMission zXMission3 = campaign.FindMission(array[1]);
                item4.SwarmIDMission1 = zXMission2.ID;
                item4.SwarmIDMission2 = zXMission3.ID;
            }

            return campaign;
        }

        private bool MatchesCurrentColonies((string IDVideo, string IDVideoSubtitles, int NColoniesBuilt, string IDVideoWhenLost, string IDVideoTextClip, int Subtitles10thSeconds) entry)
        {
            return entry.NColoniesBuilt == NColoniesBuilt;
        }

        /// <summary>
        /// Returns null when no campaign has this ID; LoadCampaigns must have run first, since the
        /// list is null before that.
        /// </summary>
        public static ZXCampaign FindCampaign(string campaignId)
        {
            return GetCampaigns().FirstOrDefault(campaign => campaign.ID == campaignId);
        }
    }
}
