/*
 * Routes the game's audio requests to DXSoundSystem. File names are mapped into per-category
 * subfolders, volumes come from the category setting times the global setting, and repeats are
 * throttled per sound list by time and listener distance. Some sounds are gated so that only one
 * of each unique type plays at a time. The class also tracks the IDs of the music, delayed-music,
 * ambience, rain, effect and pause sounds. OnLoad starts a background loop that runs at about 60
 * Hz, refreshes long-running volumes and fades grid-based ambient layers by camera cell. Sound
 * lists are dictionary keys by reference, so throttling and rotation state only builds up when
 * callers pass the same List instance each time.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using DXVision;
using ZX;
using ZX.GameSystems;

/// <summary>
/// The nested AmbientSound reaches the manager through the static Instance field rather than
/// through a reference it is handed.
/// </summary>
internal sealed class SoundManager : GameComponentBase {
    /// <summary>
    /// CanPlayFromList tests each key with Contains against the first file name of a newly seen
    /// list. The first match in enumeration order sets that list's minimum gap in ms, replacing the
    /// default of 150 from SoundListParams.
    /// </summary>
    private static Dictionary<string, int> listRetriggerOverrides = new Dictionary<string, int> {
        { "Explosions|Burnings", 1000 },
        { "Explosions|UnexplodedShells", 2000 },
        { "WalkStep_Soil|FootStep", 500 },
        { "WalkStep_Grass|FootStep", 500 },
        { "WalkStep_Asphalt|FootStep", 500 },
        { "IncomingShell|ArtilleryRawrSound", 500 },
        { "IncomingShell|IncomingMissileWhistling", 500 },
        { "IncomingShell|Whistling", 500 }
    };
    /// <summary>
    /// OnSetCamera overwrites this with 600.
    /// </summary>
    public static int listRetriggerTimeMs = 100;
    /// <summary>
    /// Gap, in tick units, that CanPlayNotification requires between two plays of the same
    /// notification list.
    /// </summary>
    public static int globalListCooldownMs = 10000;
    /// <summary>
    /// Guards uniqueSoundIds, lastUniqueList and lastUniqueTime. TryBeginUniqueSound enters it and
    /// keeps it held when it returns true, so the calling method must exit it.
    /// </summary>
    private DXSimpleLock uniqueSoundLock = new DXSimpleLock();
    /// <summary>
    /// Scene-space rectangle derived from the camera in OnSetCamera; positional sounds whose scene
    /// point falls outside it are dropped before any playback.
    /// </summary>
    private RectangleF audibleArea;
    private string soundsFolderName;
    public static SoundManager Instance = null;
    /// <summary>
    /// Filled lazily by the first GetSoundFiles call and keyed by the category's enum name; each
    /// value holds the file names of that folder.
    /// </summary>
    public static Dictionary<string, List<string>> soundListPerFolder = null;
    private DXSimpleLock listParamsLock = new DXSimpleLock();
    private DXSimpleLock notificationLock = new DXSimpleLock();
    /// <summary>
    /// Shared instance returned for empty filters, so every such caller hands the same list object
    /// to the reference-keyed dictionaries.
    /// </summary>
    private static List<string> emptySoundList = new List<string>();
    /// <summary>
    /// Current rotation position per list instance, used by NextSoundIndex under listIndexLock.
    /// </summary>
    private Dictionary<List<string>, int> listIndices = new Dictionary<List<string>, int>();
    private DXSimpleLock listIndexLock = new DXSimpleLock();
    /// <summary>
    /// Last allowed play time and scene position per list instance, used by CanPlayFromList under
    /// listParamsLock.
    /// </summary>
    private Dictionary<List<string>, SoundListParams> listParams = new Dictionary<List<string>, SoundListParams>();
    private DXLevel currentLevel;
    private List<AmbientSound> ambientSounds = new List<AmbientSound>();
    /// <summary>
    /// Last sound ID started for each unique type; 0 means none. OnLoad fills every enum value with
    /// 0 so the indexer never misses.
    /// </summary>
    private Dictionary<ZXUniqueSoundType, int> uniqueSoundIds;
    private int musicTrackId;
    private AmbientSound waterSound;
    private double lastUpdateTicks;
    private Dictionary<ZXNotificationType, List<string>> notificationSounds = new Dictionary<ZXNotificationType, List<string>>();
    private Dictionary<List<string>, SoundListParams> notificationParams = new Dictionary<List<string>, SoundListParams>();
    private System.Threading.Tasks.Task updateTask;
    private bool stopRequested;
    private int delayedMusicId;
    private int musicId;
    private float maxAmbientSoundVolume;
    private float ambienceVolumeFactor = 1f;
    private List<string> lastUniqueList;
    /// <summary>
    /// Scene virtual time of the last unique sound started from a list; TryBeginUniqueSound
    /// compares it against a 3500-unit window.
    /// </summary>
    private int lastUniqueTime;
    private int effectId;
    private List<string> currentEffectList = new List<string>();
    private DXSimpleLock effectLock = new DXSimpleLock();
    private int ambienceId;
    private int rainId;
    private int pauseSoundId;
    /// <summary>
    /// Last voice picked per list, so PlayUnitVoice avoids picking the same file twice in a row.
    /// </summary>
    private ConcurrentDictionary<List<string>, string> lastVoicePerList = new ConcurrentDictionary<List<string>, string>();
    /// <summary>
    /// Sum of file-size weights per voice list, computed once per list instance.
    /// </summary>
    private ConcurrentDictionary<List<string>, int> voiceWeightTotals = new ConcurrentDictionary<List<string>, int>();
    /// <summary>
    /// Weight per voice file name, shared by all lists that contain the name.
    /// </summary>
    private ConcurrentDictionary<string, int> voiceWeights = new ConcurrentDictionary<string, int>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static string GetSoundPath(ZXSoundCategory category, string file) {
        if (file == null) {
            return null;
        }
        file = Path.GetFileName(file);
        if (category == ZXSoundCategory.Music) {
            return Path.Combine("_Music", file);
        }
        if (category == ZXSoundCategory.Interface) {
            return Path.Combine("_Interface", file);
        }
        if (category == ZXSoundCategory.UnitVoices) {
            return Path.Combine("_UnitVoices", file);
        }
        if (category == ZXSoundCategory.Effects) {
            return Path.Combine("_Effects", file);
        }
        if (category == ZXSoundCategory.Notifications) {
            return Path.Combine("_Notifications", file);
        }
        if (category == ZXSoundCategory.Ambient) {
            return Path.Combine("_Ambiental", file);
        }
        throw new Exception("Unknown category");
    }

    /// <summary>
    /// The category slider times the global slider. For example, an effects volume of 0.8 with a
    /// global volume of 0.5 gives 0.4.
    /// </summary>
    private static float GetCategoryVolume(ZXSoundCategory category) {
        if (category == ZXSoundCategory.Music) {
            return ZXGameConfiguration.GetInstance().VolumeMusic * ZXGameConfiguration.GetInstance().VolumeGlobal;
        }
        if (category == ZXSoundCategory.Interface) {
            return ZXGameConfiguration.GetInstance().VolumeInterface * ZXGameConfiguration.GetInstance().VolumeGlobal;
        }
        if (category == ZXSoundCategory.UnitVoices) {
            return ZXGameConfiguration.GetInstance().VolumeUnitVoices * ZXGameConfiguration.GetInstance().VolumeGlobal;
        }
        if (category == ZXSoundCategory.Effects) {
            return ZXGameConfiguration.GetInstance().VolumeEffects * ZXGameConfiguration.GetInstance().VolumeGlobal;
        }
        if (category == ZXSoundCategory.Notifications) {
            return ZXGameConfiguration.GetInstance().VolumeNotifications * ZXGameConfiguration.GetInstance().VolumeGlobal;
        }
        if (category == ZXSoundCategory.Ambient) {
            return ZXGameConfiguration.GetInstance().VolumeAmbient * ZXGameConfiguration.GetInstance().VolumeGlobal;
        }
        throw new Exception("Unknown category");
    }

    /// <summary>
    /// Keeps the returned ID so that StopMusicTrack and the update loop's volume refresh can
    /// address this track.
    /// </summary>
    public void PlayMusicTrack(string file) {
        musicTrackId = DXSoundSystem.PlayMusic(file, 2000, GetCategoryVolume(ZXSoundCategory.Music), true);
    }

    /// <summary>
    /// Does nothing while no track ID is stored, and clears the ID after stopping.
    /// </summary>
    public void StopMusicTrack(int fadeMs) {
        if (musicTrackId != 0) {
            DXSoundSystem.StopMusic(fadeMs);
            musicTrackId = 0;
        }
    }

    /// <summary>
    /// Splits the filter on commas, spaces and semicolons. It appends every file name in the
    /// category's folder that contains each token, so a name matching two tokens appears twice. A
    /// new list is built on each call, so its reference-keyed throttling state is never shared with
    /// earlier results.
    /// </summary>
    public static List<string> GetSoundFiles(ZXSoundCategory category, string filter) {
        if (string.IsNullOrEmpty(filter)) {
            return emptySoundList;
        }
        // On first use, a project listing containing any "_Effects_Impacts" name is replaced by
        // the map stored in SoundList.dat. Otherwise the project listing is written to that file.
        if (soundListPerFolder == null) {
            soundListPerFolder = DXProject.Current.SoundListPerFolder;
            if (soundListPerFolder.Any(entry => entry.Value.Any(name => name.Contains("_Effects_Impacts")))) {
                soundListPerFolder = (Dictionary<string, List<string>>)DXVision.Serialization.ZipSerializer.Read("SoundList.dat", null);
            } else {
                DXVision.Serialization.ZipSerializer.Write("SoundList.dat", soundListPerFolder);
            }
        }
        List<string> result = new List<string>();
        string[] tokens = filter.Split(new char[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < tokens.Length; i++) {
            string token = tokens[i];
            // A category with no folder entry makes the dictionary indexer throw
            // KeyNotFoundException.
            result.AddRange(soundListPerFolder[DXHelper_Enum.ToString<ZXSoundCategory>(category)].Where(name => name.Contains(token)));
        }
        return result;
    }
    public float MaxAmbientSoundVolume {
        get { return maxAmbientSoundVolume; }
        private set { maxAmbientSoundVolume = value; }
    }
    /// <summary>
    /// Resets every unique-sound slot to 0 and starts the background UpdateLoop task.
    /// </summary>
    public override void OnLoad() {
        base.OnLoad();
        uniqueSoundIds = DXHelper_Enum.GetValues<ZXUniqueSoundType>().ToDictionary(type => type, type => 0);
        soundsFolderName = DXProject.Current.SoundsFolderName;
        if (updateTask != null) {
            updateTask.Dispose();
        }
        updateTask = new System.Threading.Tasks.Task(UpdateLoop);
        updateTask.Start();
    }
    /// <summary>
    /// Setting stopRequested ends UpdateLoop at its next check; the wait is bounded at one second.
    /// If the wait throws, the task is disposed, and the field is cleared in either case.
    /// </summary>
    public override void OnDispose() {
        base.OnDispose();
        if (updateTask == null) {
            return;
        }
        try {
            stopRequested = true;
            updateTask.Wait(1000);
            return;
        } catch {
            updateTask.Dispose();
            return;
        } finally {
            try {
                updateTask = null;
            } catch {
            }
        }
    }
    /// <summary>
    /// The water layer starts playing silently at construction and gets its coverage from Sea
    /// cells. currentLevel is assigned last, and that assignment is what lets UpdateLoop begin
    /// fading the layer.
    /// </summary>
    public void SetLevelAmbience(DXLevel level) {
        ambientSounds.Clear();
        waterSound = new AmbientSound(level.NCells, "RiverWater.ogg");
        ambientSounds.Add(waterSound);
        waterSound.ComputeCells(ZXTerrainResourceType.Sea);
        currentLevel = level;
    }
    /// <summary>
    /// With currentLevel null, UpdateLoop skips all ambient-layer work.
    /// </summary>
    public void ClearLevelAmbience() {
        ambientSounds.Clear();
        currentLevel = null;
    }
    /// <summary>
    /// Everything scales with camera width. For a width of 20, the 3D distances become 8 and 20,
    /// and the audible area is the camera area scaled by 1.1. ActorHeight becomes 1.2 × (20 − 15) =
    /// 6, giving MaxAmbientSoundVolume = 1 − 6/20 = 0.7. At widths of 15 or less the height is 0
    /// and the maximum is 1. At a width of 90 the maximum reaches 0.
    /// </summary>
    public override void OnSetCamera() {
        base.OnSetCamera();
        float width = base.Scene.CameraArea.Width;
        DXSoundSystem.MinTimeBetweenPlayingTheSameSound = 400;
        listRetriggerTimeMs = 600;
        DXSoundSystem.DefaultMinDistanceFor3DSounds = width * 0.4f;
        DXSoundSystem.DefaultMaxDistanceFor3DSounds = width;
        audibleArea = base.Scene.CameraArea.Scale(1.1f * DXSoundSystem.DefaultMaxDistanceFor3DSounds / width, true);
        DXSoundSystem.ActorHeight = (width < 15f) ? 0f : (1.2f * (width - 15f));
        MaxAmbientSoundVolume = 1f - DXSoundSystem.ActorHeight / DXSoundSystem.DefaultMaxDistanceFor3DSounds;
    }
    /// <summary>
    /// Paced by DXTimer.Wait at 16.67 ms steps, roughly 60 frames per second.
    /// </summary>
    private void UpdateLoop() {
        int i;
        int frame = -1;
        double nextTick = DXHelper_Environment.Ticks + 16.666666666666668;
        while (true) {
            if (stopRequested) {
                break;
            }
            frame++;
            // Frame 0 and every 60th frame after it re-apply the current settings to the music,
            // ambience, delayed-music and rain sounds, so slider changes reach these sounds within
            // about a second.
            if (frame % 60 == 0) {
                DXSoundSystem.SetSoundVolume(musicTrackId, GetCategoryVolume(ZXSoundCategory.Music));
                DXSoundSystem.SetSoundVolume(ambienceId, GetCategoryVolume(ZXSoundCategory.Ambient) * ambienceVolumeFactor);
                DXSoundSystem.SetSoundVolume(musicId, GetCategoryVolume(ZXSoundCategory.Music));
                DXSoundSystem.SetSoundVolume(delayedMusicId, GetCategoryVolume(ZXSoundCategory.Music));
                if (rainId != 0) {
                    DXSoundSystem.SetSoundVolume(rainId, GetCategoryVolume(ZXSoundCategory.Ambient));
                }
            }
            nextTick = DXTimer.Wait(nextTick, 16.666666666666668, 1u);
            // Ambient layers are only faded while a level is set and the scene root is an
            // isometric grid.
            if (currentLevel == null || !(DXScene.Current.RootObject is DXIsometricGridObject)) {
                continue;
            }
            lastUpdateTicks = DXHelper_Environment.Ticks;
            if (MaxAmbientSoundVolume == 0f) {
                continue;
            }
            // Each layer takes its volume from the grid cell under the camera center.
            var cameraCell = DXWorldGrid.CellFromPoint_Center(DXWorldGrid.WorldPointFromScenePoint(DXScene.Current.CameraCenter));
            for (i = 0; i < ambientSounds.Count; i++) {
                ambientSounds[i].UpdateVolume(cameraCell);
            }
        }
    }
    public override void OnStartUpdate() {
        base.OnStartUpdate();
    }
    /// <summary>
    /// A one-item list returns 0 without taking the lock. The first time a list instance is seen,
    /// Disorder is called on the caller's own list and a random start index is stored. Later calls
    /// step the index cyclically. For example, with 8 items and index 7 the next index is 0, and
    /// because the count is above 5, Disorder runs again on that wrap. Lists of 2 to 5 items keep
    /// their order after the first call.
    /// </summary>
    private int NextSoundIndex(List<string> sounds) {
        if (sounds.Count == 1) {
            return 0;
        }
        int index = 0;
        listIndexLock.Enter();
        if (!listIndices.TryGetValue(sounds, out index)) {
            sounds.Disorder(null);
            index = DXRandom.Global.Next(sounds.Count);
            listIndices.Add(sounds, index);
            listIndexLock.Exit();
            return index;
        }
        index = (index + 1) % sounds.Count;
        if (index == 0 && sounds.Count > 5) {
            sounds.Disorder(null);
        }
        listIndices[sounds] = index;
        listIndexLock.Exit();
        return index;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private List<string> GetNotificationSounds(ZXNotificationType type) {
        List<string> sounds;
        if (!notificationSounds.TryGetValue(type, out sounds)) {
            lock (notificationSounds) {
                if (!notificationSounds.TryGetValue(type, out sounds)) {
                    sounds = GetSoundFiles(ZXSoundCategory.Notifications, DXHelper_Enum.ToString<ZXNotificationType>(type));
                    notificationSounds.Add(type, sounds);
                }
            }
        }
        return sounds;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void FadeSoundVolume(int soundId, float target, float speed) {
        float step = speed * 0.005f;
        float current = DXSoundSystem.GetSoundVolume(soundId);
        if (target > current) {
            target = DXMath.Min(Instance.MaxAmbientSoundVolume, target, current + 2f * step);
        } else if (target < current) {
            target = DXMath.Max(0f, target, current - step);
        }
        DXSoundSystem.SetSoundVolume(soundId, target);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private bool IsCellOnScreen(Point cell) {
        // The cell is converted to a scene point and tested against the camera rectangle.
        return DXScene.Current.CameraArea.Contains(DXWorldGrid.ScenePointFromWorldCell(cell));
    }

    /// <summary>
    /// Allows a play from a given list and records the time and scene position whenever it allows
    /// one.
    /// </summary>
    private bool CanPlayFromList(List<string> sounds, PointF position) {
        SoundListParams parameters = null;
        var sndl = sounds;
        int now = (int)DXHelper_Environment.Ticks;
        listParamsLock.Enter();
        // A list's first play is always allowed, and its minimum gap is set at that moment from
        // listRetriggerOverrides. When no key matches, FirstOrDefault yields a value of 0, and the
        // default of 150 stays.
        if (!listParams.TryGetValue(sndl, out parameters)) {
            parameters = new SoundListParams();
            listParams.Add(sndl, parameters);
            parameters.Time = now;
            parameters.Position = position;
            var pair = listRetriggerOverrides.FirstOrDefault(entry => sndl[0].Contains(entry.Key));
            int minTime = pair.Value;
            if (minTime != 0) {
                parameters.MinTimeForPlayingSoundsInSameList = minTime;
            }
            listParamsLock.Exit();
            return true;
        }
        // Allowed once the list's minimum gap has elapsed since the last allowed play.
        if (now >= parameters.Time + parameters.MinTimeForPlayingSoundsInSameList) {
            parameters.Time = now;
            parameters.Position = position;
            listParamsLock.Exit();
            return true;
        }
        // Early retrigger: allowed when the last play was farther than half the camera width from
        // the listener, the new one is nearer than that, and the two distances differ by more than
        // a quarter width. For example, with a width of 20, a last play at 14 and a new one at 4
        // passes (difference 10 > 5), while a new one at 11 does not.
        float lastDistance = parameters.Position.DistanceTo(DXSoundSystem.ActorPosition);
        float halfWidth = base.Scene.CameraArea.Width * 0.5f;
        if (lastDistance > halfWidth) {
            float newDistance = position.DistanceTo(DXSoundSystem.ActorPosition);
            if (newDistance < halfWidth && Math.Abs(newDistance - lastDistance) > halfWidth * 0.5f) {
                parameters.Time = now;
                parameters.Position = position;
                listParamsLock.Exit();
                return true;
            }
        }
        listParamsLock.Exit();
        return false;
    }

    /// <summary>
    /// Like CanPlayFromList but with the fixed globalListCooldownMs gap and no position rule; the
    /// first sighting of a list always passes.
    /// </summary>
    private bool CanPlayNotification(List<string> sounds, PointF position) {
        int now = (int)DXHelper_Environment.Ticks;
        notificationLock.Enter();
        SoundListParams parameters = null;
        if (!notificationParams.TryGetValue(sounds, out parameters)) {
            parameters = new SoundListParams();
            notificationParams.Add(sounds, parameters);
            parameters.Time = now;
            parameters.Position = position;
            notificationLock.Exit();
            return true;
        }
        if (now >= parameters.Time + globalListCooldownMs) {
            parameters.Time = now;
            parameters.Position = position;
            notificationLock.Exit();
            return true;
        }
        notificationLock.Exit();
        return false;
    }
    /// <summary>
    /// One effect at a time. Passing the same list instance while its effect still plays does
    /// nothing; otherwise the running effect is stopped and a random file from the new list starts.
    /// </summary>
    public void PlayEffect(List<string> sounds) {
        if (sounds == null || sounds.Count == 0) {
            return;
        }
        effectLock.Enter();
        if (currentEffectList == sounds && DXSoundSystem.IsSoundPlaying(effectId)) {
            effectLock.Exit();
            return;
        }
        if (DXSoundSystem.IsSoundPlaying(effectId)) {
            DXSoundSystem.StopSound(effectId, 2000);
        }
        effectId = DXSoundSystem.PlaySound(GetSoundPath(ZXSoundCategory.Effects, sounds.RandomElement()), false, 0, GetCategoryVolume(ZXSoundCategory.Effects));
        currentEffectList = sounds;
        effectLock.Exit();
    }
    /// <summary>
    /// On success TryBeginUniqueSound leaves uniqueSoundLock held, and this method releases it
    /// after starting the voice.
    /// </summary>
    public int PlayUnitVoice(List<string> voices) {
        if (!TryBeginUniqueSound(ZXUniqueSoundType.EntityVoice, voices)) {
            return 0;
        }
        int total = 0;
        string chosen, path;
        // Each voice file's weight falls with its size: weight = max(1, 1000000 / (kb² + 15·kb)).
        // A 20 KB file gets 1428, a 100 KB file 86 and a 300 KB file 10, so short clips are
        // strongly favored. Files that do not exist get no weight. A voice already weighed through
        // another list is not added to this list's total.
        if (!voiceWeightTotals.TryGetValue(voices, out total)) {
            if (voiceWeightTotals.TryAdd(voices, 0)) {
                foreach (var voice in voices) {
                    if (!voiceWeights.ContainsKey(voice)) {
                        path = GetSoundPath(ZXSoundCategory.UnitVoices, voice);
                        path = DXSoundSystem.GetRealFileName(path);
                        if (File.Exists(path)) {
                            var sizeKb = Math.Max((long)1, new FileInfo(path).Length / 1024);
                            var weight = Math.Max(1, (int)(1000000 / (sizeKb * sizeKb + 15 * sizeKb)));
                            total += weight;
                            voiceWeights.TryAdd(voice, weight);
                        }
                    }
                }
                if (total > 0) {
                    voiceWeightTotals[voices] = total;
                }
            } else {
                // Another thread won the TryAdd, so the stored total is read instead of computed.
                total = voiceWeightTotals[voices];
            }
        }
        {
            string lastVoice = null;
            if (!lastVoicePerList.TryGetValue(voices, out lastVoice)) {
                lastVoicePerList.TryAdd(voices, null);
            }
            // Weighted pick: the loop takes the first voice whose cumulative weight end reaches
            // the roll and that differs from the last voice played. For example, with weights 100,
            // 50 and 50 and a roll of 120, the second voice is picked, or the third if the second
            // played last time. If nothing qualifies, the first list entry is used.
            var roll = DXRandom.Global.Next(total);
            var accumulated = 0;
            chosen = null;
            foreach (var voice in voices) {
                var weight = 0;
                if (voiceWeights.TryGetValue(voice, out weight)) {
                    if (accumulated + weight >= roll && voice != lastVoice) {
                        chosen = voice;
                        break;
                    }
                    accumulated += weight;
                }
            }

            if (chosen == null) {
                chosen = voices[0];
            }
            lastVoicePerList[voices] = chosen;
            lastUniqueTime = DXScene.Current.VirtualTimeInt;
            lastUniqueList = voices;
            var soundId = PlaySoundFile(ZXSoundCategory.UnitVoices, chosen, false);
            uniqueSoundIds[ZXUniqueSoundType.EntityVoice] = soundId;
            uniqueSoundLock.Exit();
            return soundId;
        }
    }

    /// <summary>
    /// Returns false on an empty list without locking. Otherwise it returns false and releases the
    /// lock when the type's previous sound still plays. It also returns false when the same list
    /// instance, whose first name contains Idle or OnSpawned, played less than 3500 virtual-time
    /// units ago. It returns true with the lock still held.
    /// </summary>
    private bool TryBeginUniqueSound(ZXUniqueSoundType type, List<string> sounds) {
        if (sounds.Count == 0) {
            return false;
        }
        uniqueSoundLock.Enter();
        int soundId = uniqueSoundIds[type];
        if (soundId != 0 && DXSoundSystem.IsSoundPlaying(soundId)) {
            uniqueSoundLock.Exit();
            return false;
        }
        if (lastUniqueList == sounds && sounds[0].ContainsAny("Idle", "OnSpawned") && DXScene.Current.VirtualTimeInt < lastUniqueTime + 3000 + 500) {
            uniqueSoundLock.Exit();
            return false;
        }
        return true;
    }
    /// <summary>
    /// The ID is stored even when it is 0, so a failed start frees the slot for the next request.
    /// </summary>
    public int PlayUniqueSoundFromList(ZXSoundCategory category, ZXUniqueSoundType type, List<string> sounds) {
        if (!TryBeginUniqueSound(type, sounds)) {
            return 0;
        }
        lastUniqueTime = DXScene.Current.VirtualTimeInt;
        lastUniqueList = sounds;
        int soundId = PlayRandomSoundFromList(category, sounds);
        uniqueSoundIds[type] = soundId;
        uniqueSoundLock.Exit();
        return soundId;
    }
    /// <summary>
    /// Only the still-playing check applies here; a failed start keeps the previous ID stored.
    /// </summary>
    public int PlayUniqueSoundFile(ZXSoundCategory category, ZXUniqueSoundType type, string file) {
        uniqueSoundLock.Enter();
        int soundId = uniqueSoundIds[type];
        if (soundId != 0 && DXSoundSystem.IsSoundPlaying(soundId)) {
            uniqueSoundLock.Exit();
            return 0;
        }
        soundId = PlaySoundFile(category, file, false);
        if (soundId == 0) {
            uniqueSoundLock.Exit();
            return 0;
        }
        uniqueSoundIds[type] = soundId;
        uniqueSoundLock.Exit();
        return soundId;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int PlayEntitySoundList(ZXSoundCategory category, DXEntity entity, List<string> sounds, bool crowded) {
        return PlayRandomPositionalSound(category, entity.Position, sounds, crowded);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int PlayEntitySound(ZXSoundCategory category, DXEntity entity, string file) {
        return PlayPositionalSound(category, entity.Position, file);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int PlayPositionalSound(ZXSoundCategory category, PointF position, string file) {
        if (file == null) {
            return 0;
        }
        PointF scenePoint = DXWorldGrid.ScenePointFromWorldPoint(position);
        if (!audibleArea.Contains(scenePoint)) {
            return 0;
        }
        return DXSoundSystem.PlaySound3D(GetSoundPath(category, file), scenePoint, false, null, null, GetCategoryVolume(category));
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int PlayTimedPositionalSound(ZXSoundCategory category, PointF position, string file, int durationMs) {
        if (file == null) {
            return 0;
        }
        PointF scenePoint = DXWorldGrid.ScenePointFromWorldPoint(position);
        if (!audibleArea.Contains(scenePoint)) {
            return 0;
        }
        if (DXSoundSystem.CurrentSoundsCount > 16) {
            return 0;
        }
        int soundId = DXSoundSystem.PlaySound3D(GetSoundPath(category, file), scenePoint, true, null, null, GetCategoryVolume(category));
        DXSound sound = DXSoundSystem.GetSoundFromID(soundId);
        if (sound == null) {
            return soundId;
        }
        sound.MaxDurationMs = durationMs;
        sound.FadeOutMsWhenMaxDurationReached = 500;
        return soundId;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int PlayRandomPositionalSound(ZXSoundCategory category, PointF position, List<string> sounds, bool crowded) {
        if (sounds == null || sounds.Count == 0) {
            return 0;
        }
        PointF scenePoint = DXWorldGrid.ScenePointFromWorldPoint(position);
        if (!audibleArea.Contains(scenePoint)) {
            return 0;
        }
        if (crowded) {
            if (DXSoundSystem.CurrentSoundsCount > 10) {
                return 0;
            }
        } else if (DXSoundSystem.CurrentSoundsCount > 16) {
            return 0;
        }
        if (!CanPlayFromList(sounds, scenePoint)) {
            return 0;
        }
        return DXSoundSystem.PlaySound3D(GetSoundPath(category, sounds[NextSoundIndex(sounds)]), scenePoint, false, null, null, GetCategoryVolume(category));
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int PlayRangedPositionalSound(ZXSoundCategory category, PointF position, List<string> sounds) {
        if (sounds == null || sounds.Count == 0) {
            return 0;
        }
        PointF scenePoint = DXWorldGrid.ScenePointFromWorldPoint(position);
        if (!audibleArea.Contains(scenePoint)) {
            return 0;
        }
        if (DXSoundSystem.CurrentSoundsCount > 16) {
            return 0;
        }
        if (!CanPlayFromList(sounds, scenePoint)) {
            return 0;
        }
        return DXSoundSystem.PlaySound3D(GetSoundPath(category, sounds[NextSoundIndex(sounds)]), scenePoint, false, DXSoundSystem.DefaultMinDistanceFor3DSounds * 0.2f, DXSoundSystem.DefaultMaxDistanceFor3DSounds * 0.8f, GetCategoryVolume(category));
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int PlayRandomSoundFromList(ZXSoundCategory category, List<string> sounds) {
        if (sounds == null || sounds.Count == 0) {
            return 0;
        }
        return PlaySoundFile(category, sounds[NextSoundIndex(sounds)], false);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int PlaySoundFromFolder(ZXSoundCategory category, string filter) {
        if (filter == null) {
            return 0;
        }
        return PlayRandomSoundFromList(category, GetSoundFiles(category, filter));
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int PlaySoundFile(ZXSoundCategory category, string file, bool loop) {
        return DXSoundSystem.PlaySound(GetSoundPath(category, file), loop, 0, GetCategoryVolume(category));
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int PlayRawSound(ZXSoundCategory category, string path, bool loop) {
        return DXSoundSystem.PlaySound(path, loop, 0, GetCategoryVolume(category));
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int PlayNotification(ZXNotificationType type, Point? cell) {
        List<string> sounds = GetNotificationSounds(type);
        if (sounds == null || sounds.Count == 0) {
            return 0;
        }
        if (cell.HasValue) {
            if (!GameMain.GetInstance().Configuration.DisplayAlertsVisibleOnScreen && IsCellOnScreen(cell.Value)) {
                return 0;
            }
            if (!CanPlayNotification(sounds, cell.Value)) {
                return 0;
            }
        }
        return PlayUniqueSoundFromList(ZXSoundCategory.Notifications, ZXUniqueSoundType.Event, sounds);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int PlayDelayedMusic(string file) {
        if (file == null) {
            file = Strings2.MessageKeys.DelayedMusicFile();
        }
        StopAmbience(4000);
        StopCurrentMusic();
        if (delayedMusicId != 0 && DXSoundSystem.IsSoundPlaying(delayedMusicId)) {
            return delayedMusicId;
        }
        DXHelper_Task.ExecuteWithDelay(1000, () => {
            delayedMusicId = PlaySoundFile(ZXSoundCategory.Music, file, true);
        });
        return delayedMusicId;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int PlayMusic(string file) {
        if (file == null) {
            file = Strings2.MessageKeys.DefaultMusicFile();
        }
        StopAmbience(4000);
        if (musicId == 0 || !DXSoundSystem.IsSoundPlaying(musicId)) {
            if (delayedMusicId != 0) {
                DXSoundSystem.StopSound(delayedMusicId, 1000);
            }
            musicId = PlaySoundFile(ZXSoundCategory.Music, file, true);
            return musicId;
        }
        return musicId;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ReplaceMusic(string file) {
        if (delayedMusicId != 0) {
            StopCurrentMusic();
            DXSoundSystem.StopSound(delayedMusicId, 1500);
            if (file != null) {
                DXHelper_Task.ExecuteWithDelay(1500, () => {
                    PlaySoundFile(ZXSoundCategory.Music, file, false);
                });
            }
            delayedMusicId = 0;
            StartAmbience(3000);
        }
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void StopCurrentMusic() {
        if (musicId != 0) {
            DXSoundSystem.StopSound(musicId, 1000);
            musicId = 0;
        }
    }
    public void StopAllMusic(int fadeMs) {
        if (musicId != 0) {
            DXSoundSystem.StopSound(musicId, fadeMs);
            musicId = 0;
        }
        if (delayedMusicId != 0) {
            DXSoundSystem.StopSound(delayedMusicId, fadeMs);
            delayedMusicId = 0;
        }
    }
    /// <summary>
    /// NewMajor picks from files matching "Majority"; every other type uses "Special_" plus the
    /// enum name.
    /// </summary>
    public int PlayCustomEventSound(ZXCustomEventSoundType type) {
        if (type == ZXCustomEventSoundType.None) {
            return 0;
        }
        int soundId = 0;
        if (type == ZXCustomEventSoundType.NewMajor) {
            soundId = Instance.PlayRandomSoundFromList(ZXSoundCategory.Music, GetSoundFiles(ZXSoundCategory.Music, "Majority"));
        } else {
            soundId = Instance.PlayRandomSoundFromList(ZXSoundCategory.Music, GetSoundFiles(ZXSoundCategory.Music, "Special_" + type.ToString()));
        }
        if (soundId != 0) {
            DXSound eventSound = DXSoundSystem.GetSoundFromID(soundId);
            if (eventSound != null) {
                // The ambience is faded out with removal disabled so it survives, and the event
                // sound's finish handler fades it back in.
                DXSound ambience = DXSoundSystem.GetSoundFromID(ambienceId);
                if (ambience != null) {
                    ambience.FadeParameters = new DXFadeParameters(false, 1000, GetCategoryVolume(ZXSoundCategory.Ambient)) {
                        ShouldRemoveWhenaFadeOut = false
                    };
                    eventSound.OnFinish = finished => {
                        ambience.FadeParameters = new DXFadeParameters(true, 1000, GetCategoryVolume(ZXSoundCategory.Ambient));
                    };
                }
            }
        }
        return soundId;
    }
    /// <summary>
    /// Needs a current level state. A mission's music file overrides the theme ambience, looked up
    /// in the ambient folder first and then in the music folder if that file is missing.
    /// </summary>
    public int StartAmbience(int fadeMs) {
        if (ZXLevelState.GetCurrent() == null) {
            return 0;
        }
        string path = GetSoundPath(ZXSoundCategory.Ambient, ZXMapTheme.CurrentTheme().AmbientSound);
        if (!string.IsNullOrWhiteSpace(ZXMission.Current()?.MusicSoundFile)) {
            path = GetSoundPath(ZXSoundCategory.Ambient, ZXMission.Current().MusicSoundFile);
            if (path == null || !File.Exists(DXSoundSystem.GetRealFileName(path))) {
                path = GetSoundPath(ZXSoundCategory.Music, ZXMission.Current().MusicSoundFile);
            }
        }
        // If the file already plays and an ambience ID is held, the existing sound's ID is reused
        // instead of starting a second copy.
        if (DXSoundSystem.IsSoundPlaying(path) && ambienceId != 0) {
            ambienceId = DXSoundSystem.GetIDSoundFromFile(path);
        } else {
            ambienceId = DXSoundSystem.PlaySound(path, true, 10000, GetCategoryVolume(ZXSoundCategory.Ambient));
        }
        // Because && binds tighter than ||, the VO theme starts rain on its own, while other
        // themes need a mission with a rainy map condition.
        if (ZXMission.Current() != null && ZXMission.Current().MapConditions.Any(condition => condition.WeatherEffect == ZXWeatherEffectType.Rainy) || ZXMapTheme.CurrentTheme().MapThemeType == ZXMapThemeType.VO) {
            if (DXSoundSystem.IsSoundPlaying(Strings2.ConfigKeys.RainSoundFile())) {
                rainId = DXSoundSystem.GetIDSoundFromFile(Strings2.ConfigKeys.RainSoundFile());
            } else {
                rainId = DXSoundSystem.PlaySound(Strings2.ConfigKeys.RainSoundFile(), true, 10000, GetCategoryVolume(ZXSoundCategory.Ambient));
            }
        }
        return ambienceId;
    }
    public void StopAmbience(int fadeMs) {
        if (rainId != 0) {
            DXSoundSystem.StopSound(rainId, 3000);
            rainId = 0;
        }
        if (ambienceId != 0) {
            DXSoundSystem.StopSound(ambienceId, 3000);
            ambienceId = 0;
        }
    }
    /// <summary>
    /// ReplaceMusic may restart ambience, which the following StopAmbience call then stops again.
    /// </summary>
    public void StopAllAudio(int fadeMs) {
        StopCurrentMusic();
        ReplaceMusic(null);
        StopAmbience(fadeMs);
        StopMusicTrack(fadeMs);
        DXSoundSystem.StopAllSounds(fadeMs);
    }
    /// <summary>
    /// Any previous pause or resume sound is stopped first. The file chosen follows the game's
    /// Paused state at the moment of the call.
    /// </summary>
    public void PlayPauseStateSound() {
        if (pauseSoundId != 0) {
            DXSoundSystem.StopSound(pauseSoundId, 1000);
        }
        if (DXGame.Current.Paused) {
            pauseSoundId = PlaySoundFile(ZXSoundCategory.Effects, Strings2.ErrorMessages.PauseSoundFile(), false);
            return;
        }
        pauseSoundId = PlaySoundFile(ZXSoundCategory.Effects, Strings2.ErrorMessages.ResumeSoundFile(), false);
    }
    public void PlayInterfaceClick() {
        PlaySoundFile(ZXSoundCategory.Interface, Strings2.LogMessages.ClickSoundFile(), false);
    }

    /// <summary>
    /// A looping sound whose volume follows how much of a chosen terrain type lies around the
    /// camera. Coverage is stored on a grid of 8×8-cell blocks.
    /// </summary>
    private sealed class AmbientSound {
        private int cellCount;

        public AmbientSound(int cellCount, string sound) {
            this.cellCount = cellCount;
            Sound = sound;
            // One value per block on each side. For example, NCells 256 gives 32 × 32 blocks. With
            // 100 cells, only 12 blocks covering 96 cells exist, and the remaining cells are
            // ignored.
            Cells = new float[cellCount >> 3, cellCount >> 3];
            IDSound = DXSoundSystem.PlaySound(Path.Combine(DXProject.Current.SoundsFolderName, Sound), true, 0, 0f);
        }
        public float[,] Cells { get; set; }
        public int IDSound { get; set; }
        public string Sound { get; set; }

        /// <summary>
        /// Each block's value is the fraction of its 64 cells holding the resource. For example, 16
        /// sea cells give 0.25.
        /// </summary>
        public void ComputeCells(ZXTerrainResourceType resource) {
            TerrainResourceMap terrain = DXSystem.Get<TerrainResourceMap>();
            float cellsPerBlock = 64f;
            for (int blockX = 0; blockX < cellCount >> 3; blockX++) {
                for (int blockY = 0; blockY < cellCount >> 3; blockY++) {
                    int matches = 0;
                    for (int x = blockX << 3; x < (blockX + 1) << 3; x++) {
                        for (int y = blockY << 3; y < (blockY + 1) << 3; y++) {
                            if (terrain[x, y] == resource) {
                                matches++;
                            }
                        }
                    }
                    float coverage = matches / cellsPerBlock;
                    Cells[blockX, blockY] = DXMath.Limit(0f, coverage, 1f);
                }
            }
        }
        /// <summary>
        /// Skips work if the loop stopped. It fades to silence when ambient volume is capped at 0
        /// and ignores cells outside the world.
        /// </summary>
        public void UpdateVolume(Point cell) {
            if (!DXSoundSystem.IsSoundPlaying(IDSound)) {
                return;
            }
            if (SoundManager.Instance.MaxAmbientSoundVolume == 0f) {
                SoundManager.Instance.FadeSoundVolume(IDSound, 0f, 1f);
                return;
            }
            if (!DXWorldGrid.ExistCell(cell)) {
                return;
            }
            float coverage = Cells[cell.X >> 3, cell.Y >> 3];
            float volume = ZXGameConfiguration.GetInstance().VolumeAmbient * ZXGameConfiguration.GetInstance().VolumeGlobal;
            // The target is coverage times ambient volume, with speed at least 0.5. For example,
            // coverage 0.25 at volume 0.8 targets 0.2 with speed 0.8, which rises by 0.008 per
            // frame.
            SoundManager.Instance.FadeSoundVolume(IDSound, coverage * volume, Math.Max(0.5f, volume));
        }
    }

    /// <summary>
    /// Time is an int tick stamp; the 150 default applies unless an override matched on the list's
    /// first play.
    /// </summary>
    private sealed class SoundListParams {
        public int Time { get; set; }
        public PointF Position { get; set; }
        public int MinTimeForPlayingSoundsInSameList { get; set; } = 150;
    }
}
